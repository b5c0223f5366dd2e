/*
 * Turns a sectioned table model into a single RecyclerView list, where each section's optional
 * header comes before its cells. It picks a holder type from the cell model's class and binds it
 * with a click that runs the model's OnSelection. The flat list is rebuilt from Model on every
 * access, so ItemCount, view types and binding always read the current model. UpdateModel only
 * swaps the reference and raises no change notification.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;

using AndroidX.RecyclerView.Widget;

using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.App;
using PriveNo.Droid.Views.Cells;
using Android.Views;
using System.Linq;
using MonkeyCache.FileStore;
using Orientation = Android.Widget.Orientation;
using System.Diagnostics.CodeAnalysis;

namespace PriveNo.Droid.Adapters
{
	public class LFListAdapter : RecyclerView.Adapter
	{
		private ILFTableModel Model { get; set; }

		/// <summary>
		/// Example: sections [header H1; cells A, B] and [no header; cell C] give [H1, A, B, C], so
		/// position 3 is C. The array is rebuilt on each get, so every access costs time linear in
		/// the total cell count.
		/// </summary>
		private CellModel[] ModelList 
		{
			get
			{
				var cells = new List<CellModel>();
				foreach (var section in Model.Sections)
				{
					if (section.Header != null)
						cells.Add(section.Header);
					
					cells.AddRange(section.Cells);
				}
				
				return cells.ToArray();
			}
		}
		
		protected readonly Activity ParentActivity;

		public override int ItemCount => ModelList.Length;

		public LFListAdapter(Activity parentActivity, ILFTableModel model)
		{
			ParentActivity = parentActivity;
			Model = model;
		}

		public void UpdateModel(ILFTableModel model)
		{
			Model = model;
		}

		/// <summary>
		/// viewType comes from GetItemViewType. Headers and plain text share TextCellLayout, and
		/// HeaderCell is given that layout's text view id. Any other type, including the
		/// byte.MaxValue fallback, gets a TextCell.
		/// </summary>
		public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
		{
			switch (viewType)
			{
				case HeaderCell.CellType:
					return new HeaderCell(ParentActivity.LayoutInflater.Inflate(Resource.Layout.TextCellLayout, parent, false), Resource.Id.textCellTextView);
				case ImageCell.CellType:
					return new ImageCell(ParentActivity.LayoutInflater.Inflate(Resource.Layout.ImageCellLayout, parent, false));
				case NewsCell.CellType:
					return new NewsCell(ParentActivity.LayoutInflater.Inflate(Resource.Layout.NewsCellLayout, parent, false));
				default:
					return new TextCell(ParentActivity.LayoutInflater.Inflate(Resource.Layout.TextCellLayout, parent, false));
			}
		}
		
		public int GetLastPosition()
		{
			return ScrollPosition;
		}

		private int ScrollPosition { get; set; }

		public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
		{
			// Records the adapter position of the holder just bound. GetLastPosition returns the
			// most recently bound row, which follows scrolling in either direction.
			ScrollPosition = holder.BindingAdapterPosition;
			var model = this[position];
			
			// Each click lambda captures the bind-time position, and OnClick looks that position
			// up in a freshly rebuilt list. Holders of a view type not listed here are left
			// unbound.
			switch (holder.ItemViewType)
			{
				case HeaderCell.CellType:
					((HeaderCell)holder).SetModel((HeaderCellModel)model, () => { OnClick(position); });
					break;

				case ImageCell.CellType:
					var imageCell = ((ImageCell)holder);
					// Set on every bind because holders are reused: 20 px above and below the
					// image.
					imageCell.Container.SetPadding(0, 20, 0, 20);
					imageCell.SetModel((ImageCellModel)model, () => { OnClick(position); });
					break;

				case NewsCell.CellType:
					((NewsCell)holder).SetModel((NewsCellModel)model, () => { OnClick(position); });
					break;

				case TextCell.CellType:
					((TextCell)holder).SetModel((TextCellModel)model, () => { OnClick(position); });
					break;
			}
		}
		
		/// <summary>
		/// Checks run in order, so a model that is both a HeaderCellModel and a TextCellModel is
		/// shown as a header. An unmatched model returns byte.MaxValue (255).
		/// </summary>
		public override int GetItemViewType(int position)
		{
			var model = this[position];
			
			if (model is HeaderCellModel)
				return HeaderCell.CellType;

			if (model is TextCellModel)
				return TextCell.CellType;

			if (model is ImageCellModel)
				return ImageCell.CellType;

			if (model is NewsCellModel)
				return NewsCell.CellType;
			
			return byte.MaxValue;
		}

		protected CellModel this[int position] => ModelList[position];

		/// <summary>
		/// A null OnSelection makes the click do nothing.
		/// </summary>
		public void OnClick(int position)
		{
			this[position].OnSelection?.Invoke();
		}
	}
}
