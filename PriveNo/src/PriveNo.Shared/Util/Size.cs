/*
 * A width and height pair that can't be changed after construction, since its setters are private.
 * Zero is one shared instance of (0, 0).
 */
namespace PriveNo.Shared.Util
{
    public class Size
    {
        public static readonly Size Zero = new Size(0, 0);
        public double Width { get; private set; }
        public double Height { get; private set; }

        public Size() : this(0, 0) { }

        public Size(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public bool IsEmpty() {
            // True only when both sides are 0, so (0, 5) does not count as empty.
            return 0 == Width && 0 == Height;
        }

        public override string ToString()
        {
            return $"({Width}, {Height})";
        }
    }
}
