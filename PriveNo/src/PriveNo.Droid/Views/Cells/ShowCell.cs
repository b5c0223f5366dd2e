/*
 * Abstract holder for show rows. It looks up an image, three text lines, a right button and an
 * overlay, then binds the name, date/time, favorite button and overlay themes from the model.
 * Every lookup and bind is null-conditional, so a subclass layout may leave any of them out.
 * ImageView and TextView3 are available to subclasses but are not themed here.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views.Cells
{
	public abstract class ShowCell : BaseCell<ShowCellModel>
	{
		protected readonly LFImageView? ImageView;
		protected readonly LFTextView? TextView1;
		protected readonly LFTextView? TextView2;
		protected readonly LFTextView? TextView3;
		protected readonly LFImageButton? RightButton;
        private readonly LFView? Overlay;
		/// <summary>
		/// The ids are fixed, so any subclass layout must use them for the parts it contains.
		/// </summary>
		public ShowCell(View view) : base(view)
		{
			ImageView = view?.FindViewById<LFImageView>(Resource.Id.showCellImageView);
			TextView1 = view?.FindViewById<LFTextView>(Resource.Id.showCellLine1);
			TextView2 = view?.FindViewById<LFTextView>(Resource.Id.showCellLine2);
			TextView3 = view?.FindViewById<LFTextView>(Resource.Id.showCellLine3);
			RightButton = view?.FindViewById<LFImageButton>(Resource.Id.showCellRightButton);
            Overlay = view?.FindViewById<LFView>(Resource.Id.showCellOverlay);
        }

		public override void SetModel(ShowCellModel cellModel, Action action = null)
		{			
			// Uses the model's OnSelection when no action is passed in.
			base.SetModel(cellModel, action ?? cellModel.OnSelection);
			
			TextView1?.SetTheme(cellModel.NameTheme);
			
			TextView2?.SetTheme(cellModel.DateTimeTheme);
			
			RightButton?.SetTheme(cellModel.FavoriteButton);

            Overlay?.SetTheme(cellModel.Overlay);

			// Auto-sizing exists only from API 26, and only the first (name) line gets it.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
				TextView1?.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform);
        }
	}
}
