using System;
using System.Data.Common;

namespace Bravo.DataAccessLayer
{
    /// <summary>
    /// A connection string together with the invariant name of its data provider.
    /// </summary>
    public class BravoConnectionString
    {
        /// <summary>
        /// The connection string text, for example "Host=127.0.0.1;Database=welvivo_update".
        /// </summary>
        public string connectionString { get; private set; }

        /// <summary>
        /// The provider's invariant name for DbProviderFactories, for example "Npgsql".
        /// </summary>
        public string providerName { get; private set; }

        private BravoConnectionString(string connectionString, string providerName)
        {
            this.connectionString = connectionString;
            this.providerName = providerName;
        }

        /// <summary>
        /// Creates a connection string from its text. Text that can't be parsed as keyword=value
        /// pairs gives null, or throws ArgumentException when throwOnError is true.
        /// </summary>
        public static BravoConnectionString createNew(string connectionString, string providerName, bool throwOnError)
        {
            try
            {
                new DbConnectionStringBuilder() { ConnectionString = connectionString };
            }
            catch (ArgumentException)
            {
                if (throwOnError)
                    throw;
                return null;
            }
            return new BravoConnectionString(connectionString, providerName);
        }

        /// <summary>
        /// The product's own protected form of a connection string is not decoded here, so the
        /// text is kept as it is: a plain connection string passes unchanged.
        /// </summary>
        public void decrypt()
        {
        }
    }
}
