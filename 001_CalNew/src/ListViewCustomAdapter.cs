using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace CalNew
{
    /// <summary>
    /// Rows of the history list, over the list object HistoryActivity holds (so its Clear empties
    /// the rows too). A row shows the date, the statement and the answer; tapping it raises
    /// ListClick with the row's LinearLayout as sender, and its trash button deletes the entry from
    /// history.xml and from the list.
    /// </summary>
    public class ListViewCustomAdapter : BaseAdapter
    {
        private Context context;
        private HistoryActivity activity;
        private List<HistoryItem> items;
        public float textsize;
        public event EventHandler ListClick;

        public ListViewCustomAdapter(Context context, HistoryActivity activity, List<HistoryItem> items)
        {
            this.context = context;
            this.activity = activity;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// HistoryItem is no Java object, so there is none to hand out; rows read the list.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new row each time, so no handler is attached twice to a recycled one.
            LinearLayout row = (LinearLayout)LayoutInflater.From(context).Inflate(Resource.Layout.listviewItem, parent, false);
            HistoryItem item = items[position];

            TextView date = row.FindViewById<TextView>(Resource.Id.textViewHisBeg);
            date.SetTextSize(ComplexUnitType.Dip, textsize * 0.6f);
            date.Text = item.Date.ToString();

            TextView statement = row.FindViewById<TextView>(Resource.Id.textViewHisMid);
            statement.SetTextSize(ComplexUnitType.Dip, textsize * 0.8f);
            statement.SetText(item.Spanstatement, TextView.BufferType.Spannable);

            TextView answer = row.FindViewById<TextView>(Resource.Id.textViewHisEnd);
            answer.SetTextSize(ComplexUnitType.Dip, textsize);
            answer.Text = item.Answer;

            row.Click += (sender, e) => ListClick?.Invoke(row, EventArgs.Empty);
            row.FindViewById<ImageButton>(Resource.Id.imageButtonTrash).Click += (sender, e) =>
            {
                HistoryItem.ClearHistory(activity, item.Id);
                items.Remove(item);
                // The list slides into the gap; at the end the activity shows "No history" if
                // this was the last entry.
                activity.SetTranslateListView(row.Height, row);
                NotifyDataSetChanged();
            };
            return row;
        }
    }
}
