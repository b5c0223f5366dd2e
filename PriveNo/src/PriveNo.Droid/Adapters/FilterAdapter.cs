using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;

namespace PriveNo.Droid.Adapters
{
	/// <summary>
	/// One row per place type, showing that type's pin image and localized name, plus a switch set
	/// to the type's current flag.
	/// </summary>
	public class FilterAdapter : BaseAdapter<Tuple<ePlaceType, bool>>
	{
		private readonly Activity ParentActivity;
		/// <summary>
		/// Only read here; the adapter never writes to the dictionary.
		/// </summary>
		private readonly Dictionary<ePlaceType, bool> Model;
		/// <summary>
		/// Receives the place type whose switch was flipped.
		/// </summary>
		private readonly Action<ePlaceType> OnToggle;

        public FilterAdapter(Activity parentActivity, Dictionary<ePlaceType, bool> model, Action<ePlaceType> onToggle)
		{
			ParentActivity = parentActivity;
			Model = model;
			OnToggle = onToggle;
		}

		public override Tuple<ePlaceType, bool> this[int position]
		{
			get
			{
				// ElementAt walks the dictionary in its enumeration order, so row positions follow
				// that order. Each lookup costs time linear in the position.
				var toggleModel = Model.ElementAt(position);
				return new Tuple<ePlaceType, bool>(toggleModel.Key, toggleModel.Value);
			}
		}
		
		public override int Count => Model.Count;
		
		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var filter = this[position];
			
			// A new row is inflated on every call and convertView is never reused. So each switch
			// gets exactly one CheckedChange handler, bound to its own place type, and a recycled
			// switch cannot keep a handler for another row.
			var view = ParentActivity.LayoutInflater.Inflate(Resource.Layout.FilterCellLayout, null);

			var pinImageView = view.FindViewById<ImageView>(Resource.Id.filterCellImageView);
			pinImageView.SetImageBitmap(Views.MapPinBitmap.CreateBitmap(filter.Item1, ""));

			var placeLabel = view.FindViewById<TextView>(Resource.Id.filterCellTextView);
			placeLabel.Text = LFTheme.Instance.Dictionary.GetNameForPlaceType(filter.Item1).Value;
			placeLabel.SetTextColor(LFColor.Black.Color);

			var placeSwitch = view.FindViewById<Switch>(Resource.Id.filterCellSwitch);
			// The initial state is set before the handler is attached, so filling in the row does
			// not fire OnToggle.
			placeSwitch.Checked = filter.Item2;
			placeSwitch.SetTextColor(LFColor.Black.Color);
			// Captures this row's place type. Flipping the switch only reports that type; a null
			// OnToggle means toggles are ignored.
			placeSwitch.CheckedChange += (sender, e) => { OnToggle?.Invoke(filter.Item1); };


			return view;
		}
	}
}
