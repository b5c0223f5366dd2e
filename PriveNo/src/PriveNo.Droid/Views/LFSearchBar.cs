/*
 * AppCompat SearchView styled from an ILFSearchBarTheme that reports each query-text change to the
 * theme's callback. SetTheme sets visibility, background, placeholder, and text and hint colors.
 * It tints the search and close icons white by finding the SearchView's internal child views by
 * id, then swaps in the new callback.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using App = PriveNo.Shared.Theme.App;

namespace PriveNo.Droid.Views
{
    public class LFSearchBar : AndroidX.AppCompat.Widget.SearchView
    {
        /// <summary>
        /// Called with the new query text on each change and replaced on every SetTheme.
        /// </summary>
        private Action<string> OnSearchTextChanged;

        public LFSearchBar(Context context)
            : base(context)
        {
            Initialize();
        }

        public LFSearchBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public LFSearchBar(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {


        }

        public void SetTheme(ILFSearchBarTheme theme)
        {
            if (theme.Hidden)
            {
                Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                Visibility = Android.Views.ViewStates.Visible;
            }

            // Keeps the search field expanded instead of collapsing it to an icon.
            SetIconifiedByDefault(false);
            SetBackgroundColor(theme.BackgroundColor.Color);

            //set placeholder
            this.QueryHint = theme.Placeholder.Value;

            //get the underlying text view
            var textView = (TextView)FindViewById(Resource.Id.search_src_text);
            //set text color
            textView.SetTextColor(theme.TextColor.Color);
            //set hint color
            textView.SetHintTextColor(new LFColor(theme.TextColor, 127).Color);

            //set the magnifying glass to white
            FindViewById<ImageView>(Resource.Id.search_mag_icon).SetColorFilter(LFColor.White.Color);

            //set the close to white
            FindViewById<ImageView>(Resource.Id.search_close_btn).SetColorFilter(LFColor.White.Color);

            OnSearchTextChanged = theme.TextChanged;

            // Removing the handler before adding it keeps a single subscription however many times
            // SetTheme runs, so each change fires the callback once.
            QueryTextChange -= LFSearchBar_QueryTextChange;
            QueryTextChange += LFSearchBar_QueryTextChange;
        }

        void LFSearchBar_QueryTextChange(object sender, QueryTextChangeEventArgs e)
        {
            // A null args object passes null text to the callback.
            OnSearchTextChanged?.Invoke(e?.NewText);
        }



    }
}
