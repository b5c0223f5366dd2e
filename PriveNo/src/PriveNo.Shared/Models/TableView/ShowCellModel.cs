/*
 * Abstract row model for a show. Subclasses supply the label and favorite-button themes, while the
 * base routes row selection to a callback that receives the show. It also adds a translucent white
 * overlay that is visible only when the show is already done.
 */
using System;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Models.TableView
{
    public abstract class ShowCellModel : CellModel
    {
        public readonly IShow Show;
        public abstract ILFLabelTheme NameTheme { get; }
        public abstract ILFLabelTheme DateTimeTheme { get; }
        public abstract ILFLabelTheme PlaceTheme { get; }
        public abstract ILFImageButtonTheme FavoriteButton { get; }
        public virtual IWidgetTheme Overlay { get; }
        private Action<IShow> OnShowSelection { get; }

        public ShowCellModel(IShow show, Action<IShow> onSelection)
        {
            this.Show = show;
            this.OnShowSelection = onSelection;
            // The base Action takes no arguments, so it is pointed at a wrapper that passes the
            // show along.
            this.OnSelection = this.ActionTriggered;

            this.BackgroundColor = LFColor.White;
            // An alpha of 160 out of 255 gives a white wash of roughly 63 percent.
            this.Overlay = new WidgetTheme(new LFColor(255, 255, 255, 160));
            // IsDone is read only once, here, so the overlay doesn't change when the show ends
            // after the model has been built.
            this.Overlay.SetHidden(!this.Show.IsDone);
        }

        private void ActionTriggered()
        {
            // A null callback makes selection do nothing.
            OnShowSelection?.Invoke(this.Show);
        }

        public System.DateTime GetModelDateTime()
        {
            return Show.DateTime;
        }
    }
}
