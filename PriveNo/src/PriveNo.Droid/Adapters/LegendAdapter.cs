/*
 * Fills a map legend list with one row per place, each showing the place's pin bitmap and its name
 * in black. The list is copied into an array in the constructor, so adding or removing places in
 * the caller's list later does not change the rows.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;

namespace PriveNo.Droid.Adapters
{
	public class LegendAdapter : BaseAdapter<IPlace>
	{
		private readonly Activity ParentActivity;
		private readonly IPlace[] Model;
		
		public LegendAdapter(Activity parentActivity, List<IPlace> model)
		{
			ParentActivity = parentActivity;
			Model = model.ToArray();
		}

		public override IPlace this[int position] => Model[position];
		public override int Count => Model.Length;
		
		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var place = this[position];
			
			// Reuses convertView when the list offers one. The image and label are rewritten on
			// every call, so a recycled row keeps nothing from its previous place.
			var view = convertView ?? ParentActivity.LayoutInflater.Inflate(Resource.Layout.LegendCellLayout, null);

			var pinImageView = view.FindViewById<ImageView>(Resource.Id.legendCellImageView);
			pinImageView.SetImageBitmap(Views.MapPinBitmap.CreateBitmap(place));

			var placeLabel = view.FindViewById<TextView>(Resource.Id.legendCellTextView);
			placeLabel.Text = place.Name;
			placeLabel.SetTextColor(LFColor.Black.Color);

			return view;
		}
	}
}
