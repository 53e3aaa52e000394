/*
 * Runs the restore classes once from the command line against a backup folder and prints what each
 * call returns. It stores the folder in the registry and reads it back, then lists the backups in
 * the folder with the description kept in a matching .txt file. Next it prints the two date stamps
 * for the current time and walks the restore steps with a percentage. Last, it opens the database,
 * runs the optional query from the second argument, and closes it. It returns exit code 1 only
 * when no folder is given, and 0 otherwise.
 */
using System;
using System.Data;
using System.IO;
using log4net;
using log4net.Config;
using SQA_Vision_Restore;
using SQA_Vision_Restore.Classes;
using SQA_Vision_Restore.CustomEventArgs;

namespace RestoreExample
{
    /// <summary>
    /// Plays the caller of the restore classes: runs each job on the backup folder given.
    /// </summary>
    public static class Program
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: RestoreExample.exe <backup folder> [query]");
                return 1;
            }
            // Logging is set up only after the usage check, so a run without arguments exits
            // before any log4net configuration.
            BasicConfigurator.Configure();
            string folder = args[0];
            logger.Info("Restore example on " + folder);

            RegistryData registryData = new RegistryData("Software\\MES\\Backup");
            Console.WriteLine("Stored BackupFolder: " + registryData.SetRegistryKeyValue("BackupFolder", folder));
            Console.WriteLine("BackupFolder reads back: " + registryData.GetRegistryValue("BackupFolder"));

            BackupFile[] backups = BackupFile.GetBackupFilesFromFolder(folder);
            // A null result means the folder is missing, which is a different case from an empty
            // array for a folder with no backups.
            if (backups == null)
            {
                Console.WriteLine("The folder does not exist: " + folder);
            }
            else
            {
                Console.WriteLine(backups.Length + " backup(s), newest first:");
                foreach (BackupFile backup in backups)
                {
                    // The description sits beside the archive under the same name, so /data/b.zip
                    // is described by /data/b.txt.
                    string descriptionPath = Path.ChangeExtension(backup.FilePath, ".txt");
                    Console.WriteLine("  " + backup + "  " + backup.FilePath);
                    Console.WriteLine("    description: " + backup.GetBackupDescription(descriptionPath));
                }
            }

            DateTime now = DateTime.Now;
            Console.WriteLine("Name stamp for a new backup: " + now.ToDateTimeStringFileNameFormat());
            Console.WriteLine("Uniform stamp: " + now.ToUniformFormat());

            // Enum.GetValues sorts by underlying value, and the steps take the defaults 0, 1 and
            // 2, so they come out in declaration order.
            RESTORE_STEPS[] steps = (RESTORE_STEPS[])Enum.GetValues(typeof(RESTORE_STEPS));
            for (int i = 0; i < steps.Length; i++)
            {
                NextStepArgs nextStep = new NextStepArgs(steps[i]);
                // Multiplying before dividing keeps the integer percentage from truncating to
                // zero; with three steps it gives 33, 66 and 100.
                ProgressEventArgs progress = new ProgressEventArgs((i + 1) * 100 / steps.Length);
                Console.WriteLine("Step " + nextStep.LaunchedStep + ": " + progress.PercentCompleted + "%");
            }

            DatabaseSQAManagment database = new DatabaseSQAManagment();
            bool opened = database.OpenSQLDatabase(folder);
            Console.WriteLine("OpenSQLDatabase: " + (opened ? "opened" : "the open failed"));
            // The query runs only when the database opened and a second argument was given.
            if (opened && args.Length > 1)
            {
                DataTable table = new DataTable();
                bool filled = database.OpenTable(args[1], ref table);
                Console.WriteLine("OpenTable: " + filled + ", " + table.Rows.Count + " row(s)");
            }
            // Close is called even when the open failed, which the tests show still returns true.
            Console.WriteLine("CloseSQLDatabase: " + database.CloseSQLDatabase());
            return 0;
        }
    }
}
