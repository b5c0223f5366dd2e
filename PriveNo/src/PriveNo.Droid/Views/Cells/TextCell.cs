/*
 * Holder for plain text rows. It applies the model's background and text theme, and a tap runs the
 * given action, or the model's OnSelection when none is passed.
 */
using System;
using Android.Views;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views.Cells
{
	public class TextCell : BaseCell<TextCellModel>
	{
		public const int CellType = 1;
		public override int Type => CellType;

		private readonly LFTextView TextView;

		public TextCell(View view) : base(view)
		{
			TextView = view.FindViewById<LFTextView>(Resource.Id.textCellTextView);
		}

		public override void SetModel(TextCellModel cellModel, Action action = null)
		{			
			base.SetModel(cellModel, action ?? cellModel.OnSelection);
			
			TextView.SetTheme(cellModel.Theme);
		}
	}
}
