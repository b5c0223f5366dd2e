/*
 * Wraps a possibly null string as an ILFString, with case-converted copies and substring tests,
 * plus two subclasses that lowercase or uppercase their input once at construction. Value is
 * virtual, so subclasses such as a translated string can compute it on each read. ToLower and
 * ToUpper read Value at the moment of the call, so the copies keep that text even if Value later
 * changes.
 */
namespace PriveNo.Shared.Theme
{
    public class LFString : ILFString
    {
        /// <summary>
        /// One shared instance holding an empty string.
        /// </summary>
        public static readonly LFString Empty = new();

        public virtual string Value { get; protected set; }

        public LFString()
        {
            this.Value = string.Empty;
        }

        public LFString(string stringValue)
        {
            this.Value = stringValue;
        }

        /// <summary>
        /// A null object gives a null Value, which ToString turns back into an empty string.
        /// </summary>
        public LFString(object obj)
        {
            this.Value = obj == null ? null : obj.ToString();
        }

        public ILFString ToUpper()
        {
            return new LFUpperString(this.Value);
        }

        public ILFString ToLower()
        {
            return new LFLowerString(this.Value);
        }

        /// <summary>
        /// An empty or null search text, or an empty or null Value, yields false, even though an
        /// ordinary string contains the empty string.
        /// </summary>
        public bool Contains(string value)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(this.Value))
                return false;
            return this.Value.Contains(value);
        }

        /// <summary>
        /// Lowercases both sides before the ordinal Contains, e.g. Value "Scène" and "SCÈ" compare
        /// as "scène" and "scè"; an empty search text still gives false through Contains.
        /// </summary>
        public bool ContainsIgnoreCase(string value)
        {
            return value != null && this.ToLower().Contains(value.ToLower());
        }

        // String comparator

        public override int GetHashCode() => System.HashCode.Combine(this.Value);

        /// <summary>
        /// Equality holds only against a string whose content equals Value.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is string other && string.Equals(other, this.Value);
        }

        public override string ToString() => this.Value ?? "";
    }

    public class LFLowerString : LFString
    {
        public LFLowerString(string value)
        {
            // Null input stays null.
            this.Value = value?.ToLower();
        }
    }

    public class LFUpperString : LFString
    {
        public LFUpperString(string value)
        {
            this.Value = value?.ToUpper();
        }
    }
}
