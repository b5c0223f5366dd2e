#pragma warning disable 1591
namespace PriveNo.Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int filterCellImageView = 2131361793;
            public const int filterCellSwitch = 2131361794;
            public const int filterCellTextView = 2131361795;
            public const int footerLabel = 2131361796;
            public const int footerLogo = 2131361797;
            public const int imageCellImageView = 2131361798;
            public const int imageTextButtonImage = 2131361799;
            public const int imageTextButtonLabel = 2131361800;
            public const int legendCellImageView = 2131361801;
            public const int legendCellTextView = 2131361802;
            public const int menuButton1 = 2131361803;
            public const int menuButton2 = 2131361804;
            public const int menuButton3 = 2131361805;
            public const int menuButton4 = 2131361806;
            public const int menuButton5 = 2131361807;
            public const int menuButton6 = 2131361808;
            public const int menuButton7 = 2131361809;
            public const int menuButton8 = 2131361810;
            public const int menuButton9 = 2131361811;
            public const int newsCellDateTextView = 2131361812;
            public const int newsCellImageView = 2131361813;
            public const int newsCellLinkHintImageView = 2131361814;
            public const int newsCellSeparator = 2131361815;
            public const int newsCellTextTextView = 2131361816;
            public const int newsCellTitleTextView = 2131361817;
            public const int showCellImageView = 2131361818;
            public const int showCellLine1 = 2131361819;
            public const int showCellLine2 = 2131361820;
            public const int showCellLine3 = 2131361821;
            public const int showCellOverlay = 2131361822;
            public const int showCellRightButton = 2131361823;
            public const int socialMediasButton1 = 2131361824;
            public const int socialMediasButton2 = 2131361825;
            public const int socialMediasButton3 = 2131361826;
            public const int socialMediasButtonsContainer = 2131361827;
            public const int socialMediasFooterView = 2131361828;
            public const int socialMediasTopBar = 2131361829;
            public const int socialMediasWebView1 = 2131361830;
            public const int socialMediasWebView2 = 2131361831;
            public const int socialMediasWebView3 = 2131361832;
            public const int tableViewActivityFooterView = 2131361833;
            public const int tableViewActivityRecyclerView = 2131361834;
            public const int tableViewActivityTopBar = 2131361835;
            public const int textCellTextView = 2131361836;
            public const int topBarActivityIndicator = 2131361837;
            public const int topBarBackButton = 2131361838;
            public const int topBarContainer = 2131361839;
            public const int topBarImage = 2131361840;
            public const int topBarRightButton = 2131361841;
            public const int topBarTitle = 2131361842;
            public const int webActivityFooterView = 2131361843;
            public const int webActivityTopBar = 2131361844;
            public const int webActivityWebView = 2131361845;
            public const int search_close_btn = global::AndroidX.AppCompat.Resource.Id.search_close_btn;
            public const int search_mag_icon = global::AndroidX.AppCompat.Resource.Id.search_mag_icon;
            public const int search_src_text = global::AndroidX.AppCompat.Resource.Id.search_src_text;
        }

        public partial class Layout
        {
            public const int FilterCellLayout = 2131558401;
            public const int FooterViewLayout = 2131558402;
            public const int GridMenuViewLayout = 2131558403;
            public const int ImageCellLayout = 2131558404;
            public const int LFImageTextButtonLayout = 2131558405;
            public const int LegendCellLayout = 2131558406;
            public const int NewsCellLayout = 2131558407;
            public const int ShowCellLayout = 2131558408;
            public const int SocialMediasActivityLayout = 2131558409;
            public const int TableViewActivityLayout = 2131558410;
            public const int TextCellLayout = 2131558411;
            public const int TopBarLayout = 2131558412;
            public const int WebActivityLayout = 2131558413;
        }
    }
}
#pragma warning restore 1591
