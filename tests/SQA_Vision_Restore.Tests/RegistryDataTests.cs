/*
 * Tests RegistryData against HKCU: a written value reads back, a value that does not exist reads
 * as an empty string, and a write without a key path fails.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace SQA_Vision_Restore.Tests
{
    /// <summary>
    /// Storing and reading the backup settings under HKCU\Software\MES\Backup.
    /// </summary>
    public class RegistryDataTests
    {
        [Fact]
        public void WrittenValueReadsBackAndAbsentValueReadsEmpty()
        {
            // A unique value name keeps the test clear of real settings such as BackupFolder.
            string name = "Test" + Guid.NewGuid().ToString("N");
            RegistryData registryData = new RegistryData("Software\\MES\\Backup");
            try
            {
                Assert.True(registryData.SetRegistryKeyValue(name, "/data/backups"));
                Assert.Equal("/data/backups", registryData.GetRegistryValue(name));
            }
            finally
            {
                // The value is removed through the registry API itself, with throwOnMissingValue
                // false, so cleanup works even if the write failed.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\MES\\Backup", true))
                {
                    key.DeleteValue(name, false);
                }
            }
            // After deletion the read gives an empty string, not null.
            Assert.Equal("", registryData.GetRegistryValue(name));
        }

        [Fact]
        public void WriteWithoutPathReturnsFalse()
        {
            // The parameterless constructor sets no key path, so the write returns false.
            Assert.False(new RegistryData().SetRegistryKeyValue("BackupFolder", "/data/backups"));
        }
    }
}
