// Stand-in for Infragistics' grid columns, which no registry serves: the column's key, data field,
// template and editor that src/Default.aspx declares, and what src/ calls.
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    public abstract class GridField
    {
        internal GridFieldCollection Owner;

        public string Key { get; set; }

        public bool Hidden { get; set; }

        public int Index
        {
            get { return Owner.IndexOf(this); }
        }

        internal abstract void InitializeCell(GridRecordItem cell, object dataItem);
    }

    /// <summary>
    /// a column showing a field of the data source, edited with the provider whose ID is EditorID, if any
    /// </summary>
    public class BoundDataField : GridField
    {
        public string DataFieldName { get; set; }

        public string EditorID { get; set; }

        internal override void InitializeCell(GridRecordItem cell, object dataItem)
        {
            cell.Text = DataBinder.GetPropertyValue(dataItem, DataFieldName, "{0}");
        }
    }

    /// <summary>
    /// a column whose cells each hold an instance of ItemTemplate
    /// </summary>
    public class TemplateDataField : GridField
    {
        public ITemplate ItemTemplate { get; set; }

        internal override void InitializeCell(GridRecordItem cell, object dataItem)
        {
            ItemTemplate.InstantiateIn(cell);
        }
    }

    public class GridFieldCollection : Collection<GridField>
    {
        public GridField this[string key]
        {
            get { return this.FirstOrDefault(c => c.Key == key); }
        }

        protected override void InsertItem(int index, GridField item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }
    }
}
