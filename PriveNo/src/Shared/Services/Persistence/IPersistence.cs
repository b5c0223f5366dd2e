/*
 * Typed key-value store keyed by PersistenceKey. String, int, long, uint, bool and byte array each
 * have a save method and a read method of the same type. What a read returns for a key that was
 * never saved is left to the implementation.
 */
namespace PriveNo.Shared.Services.Persistence
{
    public interface IPersistence
    {
        void SaveStringForKey(PersistenceKey key, string data);
        string StringForKey(PersistenceKey key);
        void SaveIntegerForKey(PersistenceKey key, int data);
        int IntegerForKey(PersistenceKey key);
        void SaveLongForKey(PersistenceKey key, long data);
        long LongForKey(PersistenceKey key);
        void SaveUIntegerForKey(PersistenceKey key, uint data);
        uint UIntegerForKey(PersistenceKey key);
        void SaveBoolForKey(PersistenceKey key, bool data);
        bool BoolForKey(PersistenceKey key);
        void SaveDataForKey(PersistenceKey key, byte[] data);
        byte[] DataForKey(PersistenceKey key);
    }
}
