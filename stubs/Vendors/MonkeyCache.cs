// Stand-in for MonkeyCache.FileStore (not served by the package registry): a file cache with expiry in the
// app's data folder (LocalApplicationData/<ApplicationId>/cache), one file per key and its expiry beside it.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace MonkeyCache.FileStore
{
    public class Barrel
    {
        public static string ApplicationId { get; set; }
        public static Barrel Current { get; } = new Barrel();

        private static string Folder
        {
            get
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), ApplicationId, "cache");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        private static string FileFor(string key) => Path.Combine(Folder, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key))));

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            var file = FileFor(key);
            File.WriteAllBytes(file, data is byte[] bytes ? bytes : JsonSerializer.SerializeToUtf8Bytes(data));
            var now = DateTime.UtcNow;
            var expiration = expireIn >= DateTime.MaxValue - now ? DateTime.MaxValue : now + expireIn;
            File.WriteAllText(file + ".expires", expiration.Ticks.ToString());
        }

        public T Get<T>(string key)
        {
            var file = FileFor(key);
            if (!File.Exists(file)) return default;
            var bytes = File.ReadAllBytes(file);
            return bytes is T raw ? raw : JsonSerializer.Deserialize<T>(bytes);
        }

        public bool Exists(string key) => File.Exists(FileFor(key));

        public bool IsExpired(string key)
        {
            var expires = FileFor(key) + ".expires";
            return !File.Exists(expires) || new DateTime(long.Parse(File.ReadAllText(expires))) <= DateTime.UtcNow;
        }

        public void Empty(params string[] keys)
        {
            foreach (var key in keys)
            {
                File.Delete(FileFor(key));
                File.Delete(FileFor(key) + ".expires");
            }
        }
    }
}
