/*
 * Base RecyclerView holder for table cells. It keeps the root view, paints its background from the
 * model, and sends taps on the root to the action given by the latest SetModel.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PriveNo.Shared.Models.TableView;

namespace PriveNo.Droid.Views.Cells
{
	public abstract class BaseCell<T> : RecyclerView.ViewHolder where T : CellModel
	{
		public readonly View Container;
		public abstract int Type { get; }
		private Action OnClickAction { get; set; }

		protected BaseCell(View view) : base(view)
		{
			Container = view;
			// Attached once per holder, and reads OnClickAction at click time, so rebinding swaps
			// the action without stacking handlers. SetModel must have given a non-null action
			// before the view is tapped.
			Container.Click += (sender, args) => { OnClickAction(); };
		}

		public virtual void SetModel(T cellModel, Action action)
		{
			Container.SetBackgroundColor(cellModel.BackgroundColor.Color);
			OnClickAction = action;
		}
	}
}
