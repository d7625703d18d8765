using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.MappingViews;
using System.Linq;
using System.Xml.Linq;

[assembly: DbMappingViewCacheType(typeof(DalraRio.Market.Model.MarketEntities), typeof(DalraRio.Market.Model.MarketEntitiesViews))]

namespace DalraRio.Market.Model
{
    /// <summary>
    /// The mapping views of the model, generated once from MarketEntities.csdl, .ssdl and .msl and
    /// embedded as MarketEntities.views, so Entity Framework does not build them at start-up. The
    /// hash ties them to the model: they are generated again whenever the model changes.
    /// </summary>
    public class MarketEntitiesViews : DbMappingViewCache
    {
        private readonly string _Hash;
        private readonly Dictionary<string, string> _Views;

        public MarketEntitiesViews()
        {
            XElement views = XElement.Load(typeof(MarketEntitiesViews).Assembly.GetManifestResourceStream("MarketEntities.views"));
            _Hash = (string)views.Attribute("hash");
            _Views = views.Elements("view").ToDictionary(v => (string)v.Attribute("extent"), v => v.Value);
        }

        public override string MappingHashValue
        {
            get { return _Hash; }
        }

        public override DbMappingView GetView(EntitySetBase extent)
        {
            string view;
            return _Views.TryGetValue(extent.EntityContainer.Name + "." + extent.Name, out view) ? new DbMappingView(view) : null;
        }
    }
}
