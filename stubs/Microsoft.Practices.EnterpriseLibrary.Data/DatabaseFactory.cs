// Working replacement of Enterprise Library's DatabaseFactory (the data block is served by no
// registry): it builds the Database over MariaDB (MySqlConnector) from the application's config.
//
// Connection string rule: CreateDatabase() takes the LAST entry of <connectionStrings> as the
// application sees it (the site's Web.config, a test's app config). The entries inherited from
// machine.config come first, so the last one is the application's own.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            ConnectionStringSettingsCollection connectionStrings = ConfigurationManager.ConnectionStrings;
            if (connectionStrings.Count == 0)
                throw new ConfigurationErrorsException("No <connectionStrings> entry for the database.");
            return new Database(connectionStrings[connectionStrings.Count - 1].ConnectionString);
        }
    }
}
