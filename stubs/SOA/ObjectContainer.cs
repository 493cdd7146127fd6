// Stands in for the maker's SOA framework (SOA.Objects): hands out the database context
// for the connection string of that name in the running program's config file.
using System.Configuration;
using SOA.Persistent;

namespace SOA.Objects
{
    public static class ObjectContainer
    {
        public static T GetObject<T>(string name)
        {
            return (T)(object)new DbContext(ConfigurationManager.ConnectionStrings[name].ConnectionString);
        }
    }
}
