/*
 * Represents a backup archive as a path plus a timestamp, and lists the archives in a folder.
 * GetBackupFilesFromFolder builds one instance for each .zip file, stamps it with the file's
 * creation time and orders the results newest first. ToString shows only that timestamp, in the
 * culture's short date and time formats. GetBackupDescription reads a separate text file whose
 * path the caller supplies.
 */
using System;
using System.Linq;
using System.Text;
using log4net;
using System.IO;

namespace SQA_Vision_Restore
{
    public class BackupFile
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(BackupFile));
        private string _filePath;
        private DateTime _fileDateAndTime;

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public DateTime FileDateAndTime
        {
            get { return _fileDateAndTime; }
            set { _fileDateAndTime = value; }
        }

        public BackupFile(string filePath, DateTime fileDateAndTime)
        {
            FilePath = filePath;
            FileDateAndTime = fileDateAndTime;
        }

        /// <summary>
        /// Returns an empty string, never null, when the file is missing or cannot be read; both
        /// cases are only logged.
        /// </summary>
        public string GetBackupDescription(string descriptionFilePath)
        {
            string backupDescription = string.Empty;
            if (!File.Exists(descriptionFilePath))
            {
                logger.Error("Description file does not exist. FilePath: " + descriptionFilePath);
            }
            else
            {
                try
                {
                    backupDescription = File.ReadAllText(descriptionFilePath, Encoding.UTF8);
                }
                catch (Exception exp)
                {
                    logger.Error("Description file read failed. Path: " + descriptionFilePath + " Exception: " + exp.ToString());
                }
            }

            return backupDescription;
        }

        public override string ToString()
        {
            return FileDateAndTime.ToShortDateAndTime();
        }

        /// <summary>
        /// Returns null, not an empty array, when the folder does not exist; an existing folder
        /// with no archives gives an empty array.
        /// </summary>
        public static BackupFile[] GetBackupFilesFromFolder(string folderPath)
        {
            BackupFile[] backupFiles = null;
            if (!Directory.Exists(folderPath))
            {
                logger.Error("Folder does not exist. Path:" + folderPath);
            }
            else
            {
                // Only the top folder is searched, and the suffix test is case-sensitive, so a
                // file named BACKUP.ZIP is skipped.
                backupFiles = (from file in Directory.GetFiles(folderPath)
                               where file.EndsWith(".zip")
                               orderby File.GetCreationTime(file) descending
                               select new BackupFile(file, File.GetCreationTime(file))).ToArray();
            }

            return backupFiles;
        }
    }
}
