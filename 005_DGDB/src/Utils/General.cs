using System;
using DG.Exceptions;
using System.Diagnostics;

namespace DG.DB.Utils
{
    public class General
    {

        public static void CreateDatabase(string strDatabase)
        {

            CreateDatabase(strDatabase, "", 0, "", 0);

        }

        /// <summary>
        /// The file names and sizes are not used here; the statement creates the database with
        /// server defaults.
        /// </summary>
        public static void CreateDatabase(string strDatabase, string strDataDeviceFilename, int lDataSize, string strLogDeviceFilename, int lLogSize)
        {

            try
            {
                // Doubling "]" keeps a name inside the brackets, so "a]b" becomes [a]]b].
                Connection.Execute("CREATE DATABASE [" + strDatabase.Replace("]", "]]") + "]" + "\r\n");

            }
            catch (System.Exception oEx)
            {
                throw new InformationalException("Database could not be created.  Ensure that you have sufficient disk space on the destination drives, that the destination paths exist, and that the data and log devices do not already exist.  If there is insufficient disk space, you will need to manually delete the data and/or log device files before attempting to re-create the database." , oEx);
            }
        }

        public static bool DatabaseExists(string strDatabaseName)
        {

            Results oRs = null;

            bool bExists = false;

            SQLString oSql = new SQLString("SELECT 1 FROM master..sysdatabases WHERE name = [@DB]");

            oSql.addString("@DB", strDatabaseName);

            if (Connection.ExecuteSQLStringWithRs(oSql, out oRs))
            {
                bExists = true;
            }

            Connection.CloseResults(oRs);

            return bExists;

        }

        public static void DropDatabase(string strDatabase, bool bKillConnections)
        {

            Results oRs = null;

            if (bKillConnections)
            {
                // The current process id is compared with hostprocess so that sessions opened by
                // this process are not killed.
                if (Connection.GetResults("select spid from master..sysprocesses where dbid = db_id (" + Basic.SQLQuotedString( strDatabase)
                    + ") AND hostprocess<>" + Process.GetCurrentProcess().Id.ToString(), out oRs))
                {
                    while (oRs.HasMoreRecords())
                    {
                        // This command has documented limitations, and is known to cause users
                        // lots of grief .. particularly with system objects (bulklogger, checkpoint, distributor, 
                        //sqloptimizer, and diagmgr to a lesser extent) - but do it the nice way first. :)
                        Connection.Execute("kill " + oRs.FieldValueInt(0).ToString());
                        oRs.MoveNext();
                    }

                }
                Connection.CloseResults(oRs);
            }

            // The drop runs only when a sysdatabases row was found, so dropping a database that
            // does not exist does nothing.
            if (Connection.GetResults("SELECT * FROM master..sysdatabases WHERE name = " + Basic.SQLQuotedString(strDatabase), out oRs))
            {
                Connection.Execute("DROP DATABASE [" + strDatabase.Replace("]", "]]") + "]");
            }
            Connection.CloseResults(oRs);

            

        }

        public static void DropDatabase(string strDatabase)
        {
            DropDatabase(strDatabase, false);
        }


        // this function returns the date/time of the server, but it performs no caching like Common.Today
        // when possible, use Common.Today, which DOES perform caching.
        public static System.DateTime GetServerDate()
        {
            Command cmdWork = new Command();
            cmdWork.SetProcedure("Co_GetDate", 1);
            cmdWork.AddDateTime("@rd_Date", Basic.DateNull, Command.ParameterDirection.OUT);
            Connection.ExecuteCommand(cmdWork);

            return cmdWork.ParameterDateTime(0);

        }


        public static bool ValidateUnique(string strField, string strTable, string strWhere, int vOriginalID)
        {
            return ValidateUnique(strField, strTable, strWhere, vOriginalID.ToString());
        }

        /// <summary>
        /// Returns true when no row matches strWhere, or when the matching row's strField value, as
        /// a string, equals vOriginalID. A null, "" or "0" id means a new record, which is unique
        /// only when no row matches.
        /// </summary>
        public static bool ValidateUnique(string strField, string strTable, string strWhere, string vOriginalID)
        {
            //Returns true is new record values are unique.
            //Note : vOriginalID is null if validating the creation
            //of a new record.
            //Otherwise, it contains the original recordID being edited.

            object vNewRecordID = null;
            bool bBlankID = false;

            if (vOriginalID == null) { bBlankID = true; }
            else if (vOriginalID == "") { bBlankID = true; }
            else if (vOriginalID == "0") { bBlankID = true; }

            if (bBlankID == true)
            {
                //Not provided original record id, so this must be the addition of a new record
                //If the new record already exists, this fails.
                vNewRecordID = Connection.GetSingleDBValueObject(strField, strTable, strWhere);
                return Convert.IsDBNull(vNewRecordID);
            }

            else
            {

                vNewRecordID = Connection.GetSingleDBValueObject(strField, strTable, strWhere);

                if (Convert.IsDBNull(vNewRecordID))
                {
                    //No new record found, we are free to take on values
                    return true;
                }

                if (vNewRecordID.ToString() == vOriginalID)
                {
                    //Is this the original record being updated. That is ok
                    return true;
                }

                //This is a new name, so the request is not unique
                return false;

            }

        }
    }
}
