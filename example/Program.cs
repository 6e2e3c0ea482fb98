/*
 * Sets up console logging, reads a DataSet through one of two YWGL data layers and prints each row
 * of its first table, tab-separated.
 */
using System;
using System.Data;

namespace ALVETRO.Example
{
    // The host: log4net to the console, then the rows of table test.
    public static class Program
    {
        public static void Main(string[] args)
        {
            log4net.Config.BasicConfigurator.Configure();
            // Only an exact first argument of SqlServer selects SQL Server; no argument or any
            // other value uses SQLite.
            DataSet ds = args.Length > 0 && args[0] == "SqlServer"
                ? new Server.DAL.SqlServer.YWGL().GetDataBySql()
                : new Server.DAL.SQLite.YWGL().GetDataBySql();
            if (ds == null)
            {
                return;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Console.WriteLine(string.Join("\t", row.ItemArray));
            }
        }
    }
}
