using System.IO;

namespace PriveNo.Shared.Theme
{
    public interface ILFImage
    {
        public string Path { get; }
        public Stream GetStream();
    }
}
