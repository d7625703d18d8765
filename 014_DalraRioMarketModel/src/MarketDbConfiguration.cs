using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Registers the SQLite provider under both invariant names, since .NET has no machine.config;
    /// Entity Framework finds this class in the assembly of MarketEntities.
    /// </summary>
    public class MarketDbConfiguration : DbConfiguration
    {
        public MarketDbConfiguration()
        {
            DbProviderServices services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", services);
            SetProviderServices("System.Data.SQLite.EF6", services);
        }
    }
}
