/*
 * Holder for image rows that binds the click action and shows the model's image theme. It chooses
 * the remote-image overload when the theme is a remote one.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using AspectMode = Android.Widget.ImageView.ScaleType;

namespace PriveNo.Droid.Views.Cells
{
	public class ImageCell : BaseCell<ImageCellModel>
	{
		public const int CellType = 2;
		public override int Type => CellType;
		
		private readonly LFImageView ImageView;

		public ImageCell(View view) : base(view)
		{
			ImageView = view.FindViewById<LFImageView>(Resource.Id.imageCellImageView);
		}

		public override void SetModel(ImageCellModel imageCellModel, Action action = null)
		{
			// Falls back to the model's OnSelection when no action is given.
			base.SetModel(imageCellModel, action ?? imageCellModel.OnSelection);

			// The type pattern selects the ILFRemoteImageViewTheme overload at compile time;
			// without the cast, the base-theme overload would be chosen even for remote images.
			if (imageCellModel.ImageViewTheme is ILFRemoteImageViewTheme remoteImg)
				ImageView.SetTheme(remoteImg);
			else ImageView.SetTheme(imageCellModel.ImageViewTheme);
		}
	}
}
