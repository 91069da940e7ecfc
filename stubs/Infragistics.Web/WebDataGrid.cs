// Stand-in for Infragistics' WebDataGrid, which no registry serves: only the members that src/ calls and
// src/Default.aspx declares, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    public delegate void InitializeRowEventHandler(object sender, RowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(GridRecord row)
        {
            Row = row;
        }

        public GridRecord Row { get; private set; }
    }

    /// <summary>
    /// a bound record: one cell per column, in column order
    /// </summary>
    public class GridRecord
    {
        public List<GridRecordItem> Items { get; } = new List<GridRecordItem>();
    }

    /// <summary>
    /// a cell: the text of its bound field, or the controls of its column's template
    /// </summary>
    public class GridRecordItem : Control, INamingContainer
    {
        public GridField Column { get; internal set; }

        public string Text { get; set; }
    }

    [ParseChildren(true)]
    public class WebDataGrid : Control, INamingContainer
    {
        #region Properties
        public event InitializeRowEventHandler InitializeRow;

        public object DataSource { get; set; }

        public GridFieldCollection Columns { get; } = new GridFieldCollection();

        public EditorProviderCollection EditorProviders { get; } = new EditorProviderCollection();

        public GridBehaviors Behaviors { get; } = new GridBehaviors();

        public List<GridRecord> Rows { get; } = new List<GridRecord>();
        #endregion

        /// <summary>
        /// makes a record of each item of the DataSource, then raises InitializeRow for it
        /// </summary>
        public override void DataBind()
        {
            Rows.Clear();
            Controls.Clear();
            var listSource = DataSource as IListSource;
            foreach (object dataItem in listSource != null ? listSource.GetList() : (IEnumerable)DataSource)
            {
                var row = new GridRecord();
                foreach (GridField column in Columns)
                {
                    var cell = new GridRecordItem { Column = column };
                    Controls.Add(cell);
                    column.InitializeCell(cell, dataItem);
                    row.Items.Add(cell);
                }
                Rows.Add(row);
                if (InitializeRow != null)
                    InitializeRow(this, new RowEventArgs(row));
            }
        }

        /// <summary>
        /// renders a table in a scrolling div: the fixed columns first, kept in view on the left,
        /// then the others; hidden columns are left out
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            var fixing = Behaviors.GetBehavior<ColumnFixing>();
            var fixedColumns = (fixing == null ? new List<GridField>() : fixing.FixedColumns.Select(f => Columns[f.ColumnKey]))
                .Where(c => !c.Hidden).ToList();
            var shown = fixedColumns.Concat(Columns.Where(c => !c.Hidden && !fixedColumns.Contains(c))).ToList();
            var styles = shown.Select((c, i) => i < fixedColumns.Count
                ? " style=\"position:sticky;left:" + i * 100 + "px;min-width:100px;max-width:100px;background:#fff\"" : "").ToList();

            writer.Write("<div style=\"overflow:auto\"><table id=\"" + ClientID + "\"><tr>");
            for (int i = 0; i < shown.Count; i++)
                writer.Write("<th" + styles[i] + ">" + HttpUtility.HtmlEncode(shown[i].Key) + "</th>");
            writer.Write("</tr>");
            foreach (GridRecord row in Rows)
            {
                writer.Write("<tr>");
                for (int i = 0; i < shown.Count; i++)
                {
                    var cell = row.Items[shown[i].Index];
                    var bound = cell.Column as BoundDataField;
                    writer.Write("<td" + styles[i] + ">");
                    if (bound != null && bound.EditorID != null)
                        EditorProviders.GetProviderById(bound.EditorID).EditorControl.Render(writer, cell.Text);
                    else
                        writer.Write(HttpUtility.HtmlEncode(cell.Text));
                    cell.RenderControl(writer);
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
            writer.Write("</table></div>");
        }
    }
}
