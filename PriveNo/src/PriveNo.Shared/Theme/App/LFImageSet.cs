/*
 * Abstract image catalogue for a theme; the news and schedule placeholders both forward to
 * DefaultPlaceholder on every read, so overriding it changes both at once.
 */
namespace PriveNo.Shared.Theme.App
{
    public abstract class LFImageSet : ILFImageSet
    {
        protected abstract ILFImage DefaultPlaceholder { get; }

        public abstract ILFImage BellIcon { get; }
        public ILFImage NewsPlaceholder => this.DefaultPlaceholder;

        public ILFImage ScheduleShowPlaceholder => this.DefaultPlaceholder;
        public abstract ILFImage LinkHint { get; }
        public abstract ILFImage ScheduleFilterIcon { get; }
        public abstract ILFImage FavoriteIconFull { get; }
        public abstract ILFImage FavoriteIconEmpty { get; }
    }
}
