/*
 * Fetches all rows of the test table from the configured default database as a DataSet; any
 * failure is logged by its stack trace and yields null rather than an exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.Common;
using ALVETRO.Util;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace ALVETRO.Server.DAL.SQLite
{
    public class YWGL
    {
        ALVETRO.Util.Log _log = new ALVETRO.Util.Log(typeof(YWGL));

        public DataSet GetDataBySql()
        {
            // Stays null if creating the database or running the query throws, so callers must
            // check for null.
            DataSet ds = null;
            try
            {
                Database database = DatabaseFactory.CreateDatabase();
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from test");
                DbCommand dbCommand = database.GetSqlStringCommand(strSql.ToString());
                ds = database.ExecuteDataSet(dbCommand);
            }
            catch (Exception ex)
            {
                _log.WriteLog(ex.StackTrace);
            }
            return ds;
        }

    }

}
