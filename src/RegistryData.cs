using System;
using Microsoft.Win32;
using log4net;

namespace SQA_Vision_Restore
{
    /// <summary>
    /// Reads always come from HKCU\Software\MES\Backup; writes go under HKCU at RegistryPath.
    /// </summary>
    public class RegistryData
    {
        private readonly RegistryKey BaseKey = Registry.CurrentUser;
        private ILog logger = LogManager.GetLogger(typeof(RegistryData));
        private string _registryPath;

        public string RegistryPath
        {
            get { return _registryPath; }
            set { _registryPath = value; }
        }

        /// <summary>
        /// Initializes the <see cref="RegistryData"/> Class.
        /// </summary>
        public RegistryData()
        {
        }

        /// <summary>
        /// Initializes the <see cref="RegistryData"/> Class, with the specified Registry Path.
        /// </summary>
        /// <param name="registryPath">The Registry Path.</param>
        public RegistryData(string registryPath)
        {
            RegistryPath = registryPath;
        }

        /// <summary>
        /// Gets the Value of the specified Registry value.
        /// </summary>
        /// <param name="registryKeyName">Name of the Registry value.</param>
        public string GetRegistryValue(string registryKeyName)
        {
            string regVal = string.Empty;
            RegistryKey key = null;
            try
            {
                // OpenSubKey returns null when the key is missing; the resulting exception is
                // caught and an empty string is returned.
                key = Registry.CurrentUser.OpenSubKey("Software\\MES\\Backup");
                // An absent value falls back to an empty string rather than null.
                regVal = key.GetValue(registryKeyName, string.Empty).ToString();
            }
            catch (Exception exp)
            {
                logger.Error("Registry key failed to retrieve. KeyName: " + registryKeyName + " Exception: " + exp.ToString());
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                    key.Dispose();
                }
            }
            return regVal;
        }

        /// <summary>
        /// Sets the registry key value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public bool SetRegistryKeyValue(string key, string value)
        {
            bool status = true;
            // CreateSubKey opens the key for writing and creates it if it is absent; a null or
            // empty RegistryPath makes it fail here.
            RegistryKey regKey = OpenRegistrySubKey(RegistryPath);

            if (regKey == null)
            {
                logger.Error("Registry key failed to open " + RegistryPath);
                status = false;
            }
            else
            {
                // SetValue on a string stores REG_SZ; an exception here is not caught and reaches
                // the caller.
                regKey.SetValue(key, value);

                regKey.Close();
                regKey.Dispose();
            }

            return status;
        }

        /// <summary>
        /// Opens a Registry SubKey.
        /// </summary>
        private RegistryKey OpenRegistrySubKey(string subKeyPath)
        {
            RegistryKey subKey = null;

            logger.Info("Opening sub-key " + subKeyPath);
            try
            {
                // Any access failure is turned into a null result, which the caller reports as
                // false.
                subKey = this.BaseKey.CreateSubKey(subKeyPath);
            }
            catch (Exception exp)
            {
                logger.Error("Cannot access registry. Exp: " + exp.ToString());
                subKey = null;
            }

            return subKey;
        }
    }
}
