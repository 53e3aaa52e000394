/*
 * Opens one SQL Server Express connection to an attached database file and runs plain-text SQL
 * through it. OpenSQLDatabase must be called before OpenTable or ExceuteSqlStr, because all three
 * share the con field; CloseSQLDatabase releases that connection. Each method catches exceptions,
 * logs them together with the SQL or connection string, and returns false instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using log4net;

namespace SQA_Vision_Restore.Classes
{
    public class DatabaseSQAManagment
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DatabaseSQAManagment).Name); 
        /// <summary>
        /// Set by OpenSQLDatabase, even when Open then fails, and reset to null by
        /// CloseSQLDatabase.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter dAdapter;
        private string conString = "";

        public DatabaseSQAManagment()
        {
            logger.Info("initialize");
        }


        public bool CloseSQLDatabase()
        {
            logger.Info("CloseSQLDatabase");
            try
            {
                //Close the database connection.
                if (con != null)
                {
                    // Clearing the pool closes the pooled connections for this connection string,
                    // so Close does not just hand the connection back for reuse.
                    SqlConnection.ClearPool(con);
                    con.Close();

                    con.Dispose();
                    con = null;
                }
            }
            catch (Exception e)
            {
                logger.Error("CloseSQLDatabase  error - " + e.Message);
                return false;
            }
            return true;
        }

        public bool OpenSQLDatabase(string PathDB)
        {
            logger.Info("OpenSQLDatabase");
            try
            {
                // The file must be named MESSQAV.mdf and sit directly inside PathDB. It is
                // attached to the local SQLExpress instance as a user instance, using Windows
                // authentication.
                conString = "Server=.\\SQLExpress;" +
                                   "AttachDbFilename=" + PathDB + "\\MESSQAV.mdf;" +
                                   "Integrated Security=True;" +
                                   "User Instance=True";

                con = new SqlConnection(conString);
                con.Open();
            }
            catch (Exception e)
            {
                logger.Error("OpenSQLDatabase  error - " + e.Message + " " + conString);
                return false;
            }
            return true;
        }

        public bool OpenTable(string SqlStr, ref DataTable theTable)
        {
            logger.Info("OpenTable");
            try
            {
                // Fill appends the query's rows to the caller's table, so any rows already in
                // theTable are kept.
                dAdapter = new SqlDataAdapter(SqlStr, con);
                dAdapter.Fill(theTable);
            }
            catch (Exception e)
            {
                logger.Error("OpenTable  error - " + e.Message + " " + SqlStr);
                return false;
            }
            return true;
        }

        public bool ExceuteSqlStr(String SqlStr)
        {
            logger.Info("ExceuteSqlStr");
            try
            {
                SqlCommand myCommand = new SqlCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = SqlStr;
                myCommand.Connection = con;

                // The affected-row count is discarded, so true only means that no exception was
                // raised.
                myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                logger.Error("ExceuteSqlStr  error - " + e.Message + " " + SqlStr);
                return false;
            }
            return true;
        }
    }
}
