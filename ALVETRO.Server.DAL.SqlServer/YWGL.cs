/*
 * Runs a fixed query against the configured default database and returns the whole result as a
 * DataSet, logging errors rather than throwing them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ALVETRO.Util;

namespace ALVETRO.Server.DAL.SqlServer
{
    public class YWGL
    {
        Log _log = new Log(typeof(YWGL));
        public DataSet GetDataBySql()
        {
            DataSet ds = null;
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                StringBuilder sb = new StringBuilder();
                sb.Append("select * from test");
                DbCommand dbCommand = db.GetSqlStringCommand(sb.ToString());
                ds = db.ExecuteDataSet(dbCommand);

            }
            catch (System.Exception exp)
            {
                // Only the stack trace is written, not the exception message.
                _log.WriteLog(exp.StackTrace);
            } 


            // Null here means the query failed, so callers must check before use.
            return ds;
        }
        
    }
}
