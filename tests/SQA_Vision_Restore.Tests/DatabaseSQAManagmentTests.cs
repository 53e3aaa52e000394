/*
 * Tests DatabaseSQAManagment when no SQL Server Express answers, and expects each failure to come
 * back as false instead of an exception.
 */
using System.Data;
using System.IO;
using SQA_Vision_Restore.Classes;
using Xunit;

namespace SQA_Vision_Restore.Tests
{
    /// <summary>
    /// The database calls where SQL Server Express does not answer.
    /// </summary>
    public class DatabaseSQAManagmentTests
    {
        [Fact]
        public void OpenWithoutServerReturnsFalseAndCloseStillSucceeds()
        {
            DatabaseSQAManagment database = new DatabaseSQAManagment();

            // TrimEnd removes a trailing separator, so "/tmp/" is passed as "/tmp".
            Assert.False(database.OpenSQLDatabase(Path.GetTempPath().TrimEnd('/')));
            Assert.True(database.CloseSQLDatabase());
            // A second close also returns true, so close can be repeated on a closed or never
            // opened database.
            Assert.True(database.CloseSQLDatabase());
        }

        [Fact]
        public void CallsWithoutConnectionReturnFalse()
        {
            DatabaseSQAManagment database = new DatabaseSQAManagment();
            DataTable table = new DataTable();

            // With no open connection, both the query and the statement return false.
            Assert.False(database.OpenTable("SELECT 1", ref table));
            Assert.False(database.ExceuteSqlStr("DELETE FROM Backups"));
        }
    }
}
