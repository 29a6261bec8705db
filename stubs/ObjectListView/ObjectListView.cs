// Stand-in for ObjectListView (Paravit.ObjectListView, Welbelix.FastObjectListView, OLVListItem, OLVColumn),
// which no registry serves: a ListView whose rows are objects, each cell read from the property that its
// column names.
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Welbelix;

namespace Paravit
{
    public class ObjectListView : ListView
    {
        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public OLVListItem SelectedItem => SelectedItems.Count > 0 ? (OLVListItem)SelectedItems[0] : null;

        public IList CheckedObjects => CheckedItems.Cast<OLVListItem>().Select(item => item.RowObject).ToList();

        public void AddObject(object rowObject)
        {
            AddObjects(new[] { rowObject });
        }

        public void AddObjects(ICollection rowObjects)
        {
            foreach (object rowObject in rowObjects)
            {
                var item = new OLVListItem(rowObject);
                foreach (OLVColumn column in Columns)
                {
                    string text = column.GetText(rowObject);
                    if (column.Index == 0)
                    {
                        item.Text = text;
                    }
                    else
                    {
                        item.SubItems.Add(text);
                    }
                }
                Items.Add(item);
            }
        }

        public void ClearObjects()
        {
            Items.Clear();
        }
    }
}

namespace Welbelix
{
    public class FastObjectListView : Paravit.ObjectListView
    {
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>The name of the row object's property that this column shows.</summary>
        public string AspectName { get; set; }

        internal string GetText(object rowObject)
        {
            // A dotted AspectName such as "Address.City" finds no property here and gives an empty
            // cell, unlike ObjectListView, which follows the path.
            return rowObject.GetType().GetProperty(AspectName)?.GetValue(rowObject)?.ToString() ?? "";
        }
    }
}
