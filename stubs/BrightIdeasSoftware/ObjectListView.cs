// Replaces ObjectListView (BrightIdeasSoftware): a plain ListView in Details view whose rows are
// objects; each column shows the value of a named property or field of the row object.
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn(string title, string aspectName)
        {
            Text = title;
            AspectName = aspectName;
        }

        public string AspectName { get; set; }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class ObjectListView : ListView
    {
        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public IEnumerable Objects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in Items)
                    list.Add(item.RowObject);
                return list;
            }
        }

        public object SelectedObject
        {
            get { return SelectedItem == null ? null : SelectedItem.RowObject; }
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count == 0 ? null : (OLVListItem)SelectedItems[0]; }
            set
            {
                SelectedItems.Clear();
                if (value != null)
                    value.Selected = true;
            }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0]; }
            set
            {
                SelectedItems.Clear();
                if (value >= 0)
                    Items[value].Selected = true;
            }
        }

        public IList CheckedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in CheckedItems)
                    list.Add(item.RowObject);
                return list;
            }
        }

        public void SetObjects(IEnumerable objects)
        {
            BeginUpdate();
            Items.Clear();
            if (objects != null)
                AddRows(objects);
            EndUpdate();
        }

        public void AddObjects(ICollection objects)
        {
            BeginUpdate();
            AddRows(objects);
            EndUpdate();
        }

        public void UncheckObjects(IEnumerable objects)
        {
            ArrayList wanted = EnumerableToArray(objects, true);
            foreach (OLVListItem item in Items)
            {
                if (wanted.Contains(item.RowObject))
                    item.Checked = false;
            }
        }

        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            ArrayList list = new ArrayList();
            if (collection != null)
            {
                foreach (object o in collection)
                    list.Add(o);
            }
            return list;
        }

        private void AddRows(IEnumerable objects)
        {
            foreach (object o in objects)
            {
                OLVListItem item = new OLVListItem(o);
                for (int i = 0; i < Columns.Count; i++)
                {
                    string text = AspectText(o, Columns[i] as OLVColumn);
                    if (i == 0)
                        item.Text = text;
                    else
                        item.SubItems.Add(text);
                }
                Items.Add(item);
            }
        }

        private static string AspectText(object row, OLVColumn column)
        {
            if (row == null || column == null || string.IsNullOrEmpty(column.AspectName))
                return "";
            object value = null;
            PropertyInfo property = row.GetType().GetProperty(column.AspectName);
            if (property != null)
            {
                value = property.GetValue(row, null);
            }
            else
            {
                FieldInfo field = row.GetType().GetField(column.AspectName);
                if (field != null)
                    value = field.GetValue(row);
            }
            return value == null ? "" : value.ToString();
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
