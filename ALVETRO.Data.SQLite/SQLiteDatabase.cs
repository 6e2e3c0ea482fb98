/*
 * Adapts the Enterprise Library Database base class to SQLite by handing the base class the
 * connection string and the System.Data.SQLite provider factory, while the attribute names the
 * assembler that builds instances from configuration.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;


namespace ALVETRO.Data.SQLite
{
    // An implementation of the abstract Database class for a SQLite database.

    [DatabaseAssemblerAttribute(typeof(SQLiteDatabaseAssembler))]
    public class SQLiteDatabase : Database
    {
        string connectionString;

        /// <summary>
        /// The base class uses SQLiteFactory.Instance to create the connections and commands for
        /// this database.
        /// </summary>
        public SQLiteDatabase(string connectionString)
            : base(connectionString, SQLiteFactory.Instance)
        {
            this.connectionString = connectionString;
        }

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
