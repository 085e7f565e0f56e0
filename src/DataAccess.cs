using System.Configuration;

namespace DjJoox
{
    /// <summary>
    /// Hands out the connection strings kept in App.config.
    /// </summary>
    static class DataAccess
    {
        //
        // Method: Return the connection string stored under that name
        //
        public static string GetConnectionString(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("The connection string " + name + " is missing from App.config.");
            }
            return settings.ConnectionString;
        }
    }
}
