// Stand-in for Infragistics' WebDropDown, which no registry serves: only the members that src/ calls.
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.ListControls
{
    public class WebDropDown
    {
        private readonly List<ListItem> items = new List<ListItem>();

        public object DataSource { get; set; }

        public string TextField { get; set; }

        public string ValueField { get; set; }

        /// <summary>
        /// reads an item from each entry of the DataSource through TextField and ValueField
        /// </summary>
        public void DataBind()
        {
            items.Clear();
            foreach (object dataItem in (IEnumerable)DataSource)
            {
                items.Add(new ListItem(DataBinder.GetPropertyValue(dataItem, TextField, "{0}"),
                    DataBinder.GetPropertyValue(dataItem, ValueField, "{0}")));
            }
        }

        /// <summary>
        /// renders a select of the items, the one whose value is value selected
        /// </summary>
        internal void Render(HtmlTextWriter writer, string value)
        {
            writer.Write("<select>");
            foreach (ListItem item in items)
            {
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\""
                    + (item.Value == value ? " selected" : "") + ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");
            }
            writer.Write("</select>");
        }
    }
}
