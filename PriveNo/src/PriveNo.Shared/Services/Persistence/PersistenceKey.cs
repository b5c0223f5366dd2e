/*
 * Wraps the string that names a persistence file. It also provides shared instances for the
 * language, schedule filter and map type settings.
 */
namespace PriveNo.Shared.Services.Persistence
{
    public class PersistenceKey
    {
        public static readonly PersistenceKey CURRENT_LANGUAGE = new PersistenceKey("CURRENT_LANGUAGE");
        public static readonly PersistenceKey SCHEDULE_FILTER = new PersistenceKey("SCHEDULE_FILTER");
        public static readonly PersistenceKey MAP_TYPE = new PersistenceKey("MAP_TYPE");
        public readonly string Value;

        public PersistenceKey(string key)
        {
            Value = key;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
