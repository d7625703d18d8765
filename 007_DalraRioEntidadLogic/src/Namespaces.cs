// Namespaces that the entity logic files import and use nothing from.
namespace DalraRio.Market.Entities.Comprobante { }
namespace DalraRio.Market.Entities.Items { }
namespace DalraRio.Market.Entities.Utils { }
namespace DalraRio.Market.Enum { }
