/*
 * Holder for section headers. It uses the layout and text view id passed in, and applies the
 * model's background, a 20 px left indent and its text theme.
 */
using System;
using Android.Views;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views.Cells
{
	public class HeaderCell : BaseCell<HeaderCellModel>
	{
		public const int CellType = 0;
		public override int Type => CellType;

		private readonly LFTextView TextView;

		public HeaderCell(View view, int textViewId) : base(view)
		{
			TextView = view.FindViewById<LFTextView>(textViewId);
		}

		public override void SetModel(HeaderCellModel cellModel, Action action)
		{
			base.SetModel(cellModel, action);

			// ItemView is the same root view as Container. The left padding indents the header
			// text by 20 px.
			ItemView.SetBackgroundColor(cellModel.BackgroundColor.Color);
			ItemView.SetPadding(20, 0, 0, 0);
			TextView.SetTheme(cellModel.Theme);
		}
	}
}
