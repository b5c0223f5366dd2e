#pragma warning disable 1591
namespace SolvoRio.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int mainMenuContainer = 2131427329;
			public const int mainMenuBackgroundImage = 2131427330;
			public const int mainMenuTopLogo = 2131427331;
			public const int mainMenuGridMenuView = 2131427332;
		}

		public partial class Layout
		{
			public const int MainMenuActivityLayout = 2131623937;
		}
	}
}
#pragma warning restore 1591
