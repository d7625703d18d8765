// Namespaces that the data access files import and use nothing from.
namespace DalraRio.Exceptions { }
namespace DalraRio.Validate { }
namespace DalraRio.Security.Session { }
namespace DalraRio.Security.Cryptography { }
namespace DalraRio.Security.Security.DataAccess { }
namespace DalraRio.Market.Data { }
namespace DalraRio.Market.Entities.Util { }
