/*
 * Plain data holders with public get/set properties and no logic, their names kept in lowercase
 * and underscore form as written. Credentials pairs a Test key set with a production one, and
 * MPUsers lists Users under one application name and id.
 */
using System.Collections.Generic;

namespace DalraRio.MercadoPago
{
    public class Credentials
    {
        public Test Test { get; set; }
        public Production production { get; set; }
    }

    public class Production
    {
        public string public_key { get; set; }
        public string access_token { get; set; }
        public object client_id { get; set; }
        public string client_secret { get; set; }
    }

    public class Sponsor
    {
        public int id { get; set; }
    }

    public class Taxe
    {
        public long value { get; set; }
        public string type { get; set; }
    }

    public class Test
    {
        public string public_key { get; set; }
        public string access_token { get; set; }
    }

    public class MPUsers
    {
        public string AppName { get; set; }
        public long AppId { get; set; }
        public List<User> Users { get; set; }
    }

    /// <summary>
    /// A user of an MPUsers application.
    /// </summary>
    public class User
    {
    }

}
