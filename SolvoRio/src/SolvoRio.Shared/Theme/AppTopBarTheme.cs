/*
 * Top bar that takes its back button and wide logo from AppImageSet_OLD and sits on PrimaryColor;
 * these values are set after the base constructor runs.
 */
using System;
using SolvoRio.Shared.Resources;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Theme
{
	public class AppTopBarTheme : TopBarTheme
	{
		public AppTopBarTheme(Action backAction) : base(backAction, AppImageSet_OLD.BackButton, null, null, null)
		{
			
			BackgroundColor = AppColor.PrimaryColor;
			SetTopBarCentralImageTheme(new LFImageViewTheme(AppImageSet_OLD.LogoWideWhite));
		}
	}
}
