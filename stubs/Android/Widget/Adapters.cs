// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    /// <summary>An adapter that tells the views showing it when its data changes.</summary>
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action DataSetChanged;

        protected BaseAdapter()
        {
        }

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke();
        }
    }

    /// <summary>A view whose children come from an adapter.</summary>
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        internal abstract IAdapter RawAdapter { get; }

        public int Count
        {
            get { return RawAdapter?.Count ?? 0; }
        }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            IAdapter adapter = RawAdapter;
            return adapter == null || position < 0 ? null : adapter.GetItem(position);
        }

        public class ItemClickEventArgs : EventArgs
        {
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter
        {
            get { return Adapter; }
        }
    }

    /// <summary>
    /// A vertical list of rows: each row is the adapter's GetView for a position, and the rows are
    /// the list's children; they are built again when the adapter's data changes.
    /// </summary>
    public class ListView : AdapterView<IListAdapter>
    {
        private IListAdapter adapter;

        public ListView(Context context) : base(context)
        {
        }

        public override IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is BaseAdapter oldAdapter)
                    oldAdapter.DataSetChanged -= BuildRows;
                adapter = value;
                if (adapter is BaseAdapter newAdapter)
                    newAdapter.DataSetChanged += BuildRows;
                BuildRows();
            }
        }

        private void BuildRows()
        {
            RemoveAllViewsInner();
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
            {
                View row = adapter.GetView(i, null, this);
                AddViewInner(row, -1, row.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            }
        }
    }

    /// <summary>A drop-down of the adapter's items.</summary>
    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        public Spinner(Context context) : base(context)
        {
        }

        public override ISpinnerAdapter Adapter { get; set; }
    }
}
