/*
 * Holder for news rows. It applies the model's themes to the date, link hint, title, body text and
 * image views, and colors the separator. Subviews are looked up once in the constructor, and the
 * null-conditional calls let a layout leave some of them out.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views.Cells
{
	public class NewsCell : BaseCell<NewsCellModel>
	{
		public const int CellType = 3;
		public override int Type => CellType;

		protected readonly LFTextView DateTextView;
		protected readonly LFImageView LinkHintImageView;
		protected readonly LFTextView TitleTextView;
		protected readonly LFTextView TextTextView;
		protected readonly LFImageView ImageView;
		protected readonly View Separator;

		public NewsCell(View view) : base(view)
		{
			DateTextView = view.FindViewById<LFTextView>(Resource.Id.newsCellDateTextView);
			LinkHintImageView = view.FindViewById<LFImageView>(Resource.Id.newsCellLinkHintImageView);
			TitleTextView = view.FindViewById<LFTextView>(Resource.Id.newsCellTitleTextView);
			TextTextView = view.FindViewById<LFTextView>(Resource.Id.newsCellTextTextView);
			ImageView = view.FindViewById<LFImageView>(Resource.Id.newsCellImageView);
			Separator = view.FindViewById<View>(Resource.Id.newsCellSeparator);
		}

		/// <summary>
		/// Uses the model's OnSelection when no action is passed in.
		/// </summary>
		public override void SetModel(NewsCellModel cellModel, Action action = null)
		{			
			base.SetModel(cellModel, action ?? cellModel.OnSelection);
			
			DateTextView?.SetTheme(cellModel.DateTheme);
			
			LinkHintImageView?.SetTheme(cellModel.LinkHintImageTheme);
			
			TitleTextView?.SetTheme(cellModel.TitleTheme);
			
			TextTextView?.SetTheme(cellModel.TextTheme);

			ImageView?.SetTheme(cellModel.Image);

			Separator?.SetBackgroundColor(cellModel.Separator.Color);

			// Hides the image when the model has none. This call expects the image view to be in
			// the layout.
			if (!cellModel.HasImage())
				ImageView.SetHidden(true);

			// Auto-sizing text exists only from Android 8.0 (API 26), so older versions keep the
			// date at its fixed size. Uniform scales the text to fit the view.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
				DateTextView?.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform);
		}
	}
}
