/*
 * Builds a SQLiteDatabase from a named connection-string entry when Enterprise Library assembles a
 * database type marked with this assembler.
 */
using System.Configuration;
using System.Data.SQLite;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace ALVETRO.Data.SQLite
{
    public class SQLiteDatabaseAssembler : IDatabaseAssembler
    {
        public Database Assemble(
            string name,
            ConnectionStringSettings connectionStringSettings,
            IConfigurationSource configurationSource)
        {
            // Only the connection string is used, and the name and configurationSource arguments
            // are ignored.
            return new SQLiteDatabase(connectionStringSettings.ConnectionString);
        }
    }
}
