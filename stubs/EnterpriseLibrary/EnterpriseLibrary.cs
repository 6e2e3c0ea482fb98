// Stand-in for Enterprise Library's Data Access block, which no registry serves: only what this project uses.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>
    /// Declares no members in this stub, unlike Enterprise Library's interface, which declares
    /// GetSection among others.
    /// </summary>
    public interface IConfigurationSource
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    public class DatabaseAssemblerAttribute : Attribute
    {
        public DatabaseAssemblerAttribute(Type assemblerType)
        {
            AssemblerType = assemblerType;
        }
        public Type AssemblerType { get; }
    }

    public interface IDatabaseAssembler
    {
        Database Assemble(string name, ConnectionStringSettings connectionStringSettings, IConfigurationSource configurationSource);
    }

    public class DatabaseSettings : ConfigurationSection
    {
        [ConfigurationProperty("defaultDatabase")]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
        }
        /// <summary>
        /// Mappings here are plain key/value pairs, whereas Enterprise Library's section reads
        /// entries carrying name and databaseType attributes.
        /// </summary>
        [ConfigurationProperty("providerMappings")]
        public KeyValueConfigurationCollection ProviderMappings
        {
            get { return (KeyValueConfigurationCollection)this["providerMappings"]; }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;
        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }
        protected abstract void DeriveParameters(DbCommand discoveryCommand);
        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandText = query;
            return command;
        }
        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = dbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                command.Connection = connection;
                DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }
    }

    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            DatabaseSettings settings = (DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
            ConnectionStringSettings connection = ConfigurationManager.ConnectionStrings[settings.DefaultDatabase];
            Type type = Type.GetType(settings.ProviderMappings[connection.ProviderName].Value, true);
            DatabaseAssemblerAttribute attribute = (DatabaseAssemblerAttribute)Attribute.GetCustomAttribute(type, typeof(DatabaseAssemblerAttribute));
            IDatabaseAssembler assembler = (IDatabaseAssembler)Activator.CreateInstance(attribute.AssemblerType);
            return assembler.Assemble(settings.DefaultDatabase, connection, null);
        }
    }
}
