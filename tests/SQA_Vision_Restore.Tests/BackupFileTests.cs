/*
 * Checks how BackupFile lists the backups in a folder and reads their descriptions, using a
 * temporary folder that each test instance creates and deletes. The tests expect the listing to
 * hold only files with a lower-case .zip extension, newest first, each labelled with its creation
 * time. They expect a missing folder to give null, and a description to be read as UTF-8, with a
 * missing file giving an empty string.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace SQA_Vision_Restore.Tests
{
    /// <summary>
    /// Listing the backups of a restore folder and reading their descriptions.
    /// </summary>
    public class BackupFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public BackupFileTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The delete is recursive so that the files a test wrote go with the folder.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ListsOnlyLowerCaseZipsNewestFirst()
        {
            string older = Path.Combine(_folder, "older.zip");
            string newer = Path.Combine(_folder, "newer.zip");
            File.WriteAllText(older, "");
            // Waiting over a second makes the two creation times clearly differ, so the
            // newest-first order cannot be a tie.
            Thread.Sleep(1100);
            File.WriteAllText(newer, "");
            // These two files must not be listed: the upper-case extension and the .txt
            // description.
            File.WriteAllText(Path.Combine(_folder, "BACKUP.ZIP"), "");
            File.WriteAllText(Path.Combine(_folder, "older.txt"), "");

            BackupFile[] backups = BackupFile.GetBackupFilesFromFolder(_folder);

            Assert.Equal(new[] { newer, older }, backups.Select(b => b.FilePath));
            Assert.Equal(File.GetCreationTime(newer).ToShortDateAndTime(), backups[0].ToString());
        }

        [Fact]
        public void MissingFolderGivesNull()
        {
            Assert.Null(BackupFile.GetBackupFilesFromFolder(Path.Combine(_folder, "missing")));
        }

        [Fact]
        public void ReadsDescriptionAsUtf8AndMissingFileAsEmpty()
        {
            string path = Path.Combine(_folder, "backup.txt");
            // The file is written without a byte-order mark, so the accented text matches only
            // when it is decoded as UTF-8.
            File.WriteAllText(path, "Sauvegarde d'été", new UTF8Encoding(false));
            BackupFile backup = new BackupFile(Path.Combine(_folder, "backup.zip"), DateTime.Now);

            Assert.Equal("Sauvegarde d'été", backup.GetBackupDescription(path));
            Assert.Equal("", backup.GetBackupDescription(Path.Combine(_folder, "missing.txt")));
        }
    }
}
