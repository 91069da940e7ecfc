/*
 * Builds a page with a WebDataGrid of random rows and a drop-down of column views that hides
 * groups of grid columns on the server. On the first request the filter list is filled, and a
 * 52-column table is generated, stored in session state and bound to the grid. The grid's Load
 * handler runs on every request: it fills the editor drop-down providers, pins some columns to the
 * left, parses the selected view, shows the view-controlled columns again and then hides that
 * view's columns. Changing the filter posts back and rebinds the grid with a fresh random table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web;

using Infragistics.Web.UI.GridControls;

using Infragistics.Web.UI.ListControls;

namespace WebApplication1
{
    /// <summary>
    /// The numeric values are the option values of ddlFilter, sent as strings and parsed back in
    /// WebDataGrid1_Load; View1 is 6 although it is listed second, so the value, not the list
    /// position, picks the case.
    /// </summary>
    public enum FilterViews
    {
        ShowAll = 0,
        View2 = 1,
        View3 = 2,
        View4 = 3,
        View5 = 4,
        View6 = 5,
        View1 = 6,
    }

    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// Static, so one generator is created per application domain and shared by every request
        /// to this page; rand draws from it.
        /// </summary>
        static Random r = new Random();

        #region Page Life Cycle
        /// <summary>
        /// Handlers are attached before any Load runs, so WebDataGrid1_Load fires on the first
        /// request and on every postback, and InitializeRow fires for each bound row.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            WebDataGrid1.InitializeRow += new InitializeRowEventHandler(WebDataGrid1_InitializeRow);
            WebDataGrid1.Load += WebDataGrid1_Load;
            base.OnInit(e);

        }

        protected void Page_Load(object sender, EventArgs e)
        { 
            // Only the first request fills the filter list and generates data. Page Load runs
            // before the grid's own Load, so the list is already filled when WebDataGrid1_Load
            // reads its selection.
            if (!IsPostBack)
            {
                PopulateFilterDropDown();

                PopulateWebDataGrid1();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Each call generates a new random table and replaces what the session holds, so a rebind
        /// after a filter change shows different values.
        /// </summary>
        private void PopulateWebDataGrid1()
        {
            // This method will call the getTable method and set the grid's data source
            Session["GridData"] = getTable();
            WebDataGrid1.DataSource = Session["GridData"];
            // After binding, the next step reads row 0, so the table must have at least one row,
            // which the default size of 110 provides. Items[0].Column is the first grid column,
            // Column1.
            WebDataGrid1.DataBind();
            // hiding server ID
            WebDataGrid1.Rows[0].Items[0].Column.Hidden = true;
        }

        /// <summary>
        /// Columns are added by name only, so each one is a string column named Column1 to Column52
        /// and every value from addData is stored as text; size is the row count.
        /// </summary>
        DataTable getTable(int size = 110)
        {
            DataTable returnTable = new DataTable("Equipment");
            for (var i = 1; i <= 52; i++)
            {
                returnTable.Columns.Add("Column" + i);
            }

            // The post-decrement runs the body exactly size times: 110 gives 110 rows, and zero or
            // a negative size gives an empty table.
            while (size-- > 0)
                addData(returnTable);

            return returnTable;
        }

        /// <summary>
        /// 
        /// In initialize row we add any links
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WebDataGrid1_InitializeRow(object sender, RowEventArgs e)
        {
            // assign the indexes of the columns
            var column22Index = WebDataGrid1.Columns["Column22"].Index;
            // Column2's text comes from the same row, so each link carries its own row's value
            // after the query separator. The HyperLink is found inside Column22's cell template by
            // its id, lnkColumn22.
            var column2Index = WebDataGrid1.Columns["Column2"].Index;
            // set the hyperlink text
            ((HyperLink)e.Row.Items[column22Index].FindControl("lnkColumn22")).Text = "link";
            // append the text of Column2 to the link
            ((HyperLink)e.Row.Items[column22Index].FindControl("lnkColumn22")).NavigateUrl = "http://www.google.com/?" + e.Row.Items[column2Index].Text;
        }

        /// <summary>
        /// Binds a key-to-text dictionary to the editor control of the provider with the given id;
        /// CodeTableName prefixes each option's text.
        /// </summary>
        private void PopulateDropDown(string id, string CodeTableName, string unused1, string unused2, bool ColRequired)
        { 
            // This method handles the calls to AddItems for all the DropDownProviders
            // It must be called after DataBind because the provider doesn't exist yet in the OnInit event

            IDictionary items = new Dictionary<int, string>();
            // When ColRequired is false, a blank option with key 0 comes first so the editor can
            // be cleared; when it is true, only keys 1 to 9 appear.
            if (!ColRequired) items.Add(0, "  ");
            // pretend this is a call to database select here:
            for (int i = 1; i < 10; i++)
            {
                // Keys run from 1 to 9, with texts such as "Column5 3" for CodeTableName Column5
                // and i 3.
                items.Add(i, CodeTableName + " " + i);
            }

            // find the provider by its id to populate its control
            DropDownProvider provider = (DropDownProvider)WebDataGrid1.EditorProviders.GetProviderById(id);

            // Dictionary entries enumerate as KeyValuePair items, so the "Value" text field shows
            // the text and the "Key" value field stores the int key.
            provider.EditorControl.DataSource = items;
            provider.EditorControl.TextField = "Value";
            provider.EditorControl.ValueField = "Key";
            provider.EditorControl.DataBind();
        }


        /// <summary>
        /// WebDataGrid1_Load
        /// 
        /// on load event for the grid: populates the drop downs, fixes columns
        /// and hides the columns of the view selected in the filter drop down
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void WebDataGrid1_Load(object sender, EventArgs e)
        {
            // populate drop downs
            PopulateDropDown("ddlColumn5", "Column5", "", "", false);
            PopulateDropDown("ddlColumn30", "Column30", "", "", false);
            PopulateDropDown("ddlColumn35", "Column35", "", "", false);
            PopulateDropDown("ddlColumn20", "Column20", "", "", false);
            PopulateDropDown("ddlColumn12", "Column12", "", "", false);
            PopulateDropDown("ddlColumn19", "Column19", "", "", false);
            PopulateDropDown("ddlColumn31", "Column31", "", "", false);
            PopulateDropDown("ddlColumn32", "Column32", "", "", false);
            PopulateDropDown("ddlColumn34", "Column34", "", "", false);
            PopulateDropDown("ddlColumn36", "Column36", "", "", false);
            PopulateDropDown("ddlColumn37", "Column37", "", "", false);
            PopulateDropDown("ddlColumn21", "Column21", "", "", false);
            PopulateDropDown("ddlColumn43", "Column43", "", "", false);

            // Each call adds a left-fixed entry for that key to the grid's ColumnFixing behavior,
            // and this runs on every grid Load.
            FixColumn("Column4");
            FixColumn("Column5");
            FixColumn("Column7");
            FixColumn("Column8");
            FixColumn("Column9");


            // perform the filtering on the server
            int filterIndex = -1;

            try
            {
                // The selected value is a FilterViews number as text, so "3" selects View4. If no
                // item is selected or the value isn't an integer, the empty catch leaves
                // filterIndex at -1, which falls to default and leaves every column visible.
                filterIndex = Int32.Parse(ddlFilter.SelectedItem.Value);
            }catch{}
            

            // 0 is "show all"
            ShowAllColumns();
            
            // ShowAllColumns has just cleared the columns hidden for an earlier view, so only the
            // chosen view's set ends up hidden. ShowAll (0) and -1 match no case and reach
            // default.
            switch (filterIndex)
            {
                case (int)FilterViews.View2:
                    HideColumn("Column8");
                    HideColumn("Column9");
                    HideColumn("Column26");
                    HideColumn("Column27");
                    HideColumn("Column31");
                    HideColumn("Column31");
                    HideColumn("Column36");
                    HideColumn("Column35");
                    HideColumn("Column17");
                    HideColumn("Column18");
                    break;
                case (int)FilterViews.View3:
                    HideColumn("Column11");
                    HideColumn("Column13");
                    HideColumn("Column7");
                    HideColumn("Column21");
                    HideColumn("Column22");
                    HideColumn("Column24");
                    HideColumn("Column25");
                    HideColumn("Column26");
                    HideColumn("Column27");
                    HideColumn("Column39");
                    HideColumn("Column40");
                    HideColumn("Column41");
                    HideColumn("Column42");
                    HideColumn("Column43");
                    HideColumn("Column45");
                    HideColumn("Column44");
                    break;
                case (int)FilterViews.View4:
                    HideColumn("Column4");
                    HideColumn("Column5");
                    HideColumn("Column11");
                    HideColumn("Column13");
                    HideColumn("Column8");
                    HideColumn("Column9");
                    HideColumn("Column37");
                    HideColumn("Column38");
                    HideColumn("Column39");
                    HideColumn("Column40");
                    HideColumn("Column41");
                    HideColumn("Column42");
                    HideColumn("Column43");
                    break;
                case (int)FilterViews.View5:
                    HideColumn("Column11");
                    HideColumn("Column26");
                    HideColumn("Column27");
                    HideColumn("Column28");
                    HideColumn("Column31");
                    HideColumn("Column34");
                    HideColumn("Column33");
                    HideColumn("Column35");
                    HideColumn("Column36");
                    HideColumn("Column45");
                    HideColumn("Column44");
                    break;
                case (int)FilterViews.View6:
                    HideColumn("Column26");
                    HideColumn("Column27");
                    HideColumn("Column31");
                    HideColumn("Column35");
                    HideColumn("Column36");
                    HideColumn("Column39");
                    HideColumn("Column40");
                    HideColumn("Column41");
                    HideColumn("Column42");
                    HideColumn("Column43");
                    HideColumn("Column45");
                    HideColumn("Column44");
                    break;
                // View1 hides the same columns as View2.
                case (int)FilterViews.View1:
                    HideColumn("Column8");
                    HideColumn("Column9");
                    HideColumn("Column26");
                    HideColumn("Column27");
                    HideColumn("Column31");
                    HideColumn("Column31");
                    HideColumn("Column36");
                    HideColumn("Column35");
                    HideColumn("Column17");
                    HideColumn("Column18");
                    break;
                default:
                    // show all any messed up input
                    break;
            }

        }

        private void FixColumn(string key)
        {
            // When GetBehavior yields null, the behavior is created, so later calls reuse the same
            // instance.
            var columnFixing = WebDataGrid1.Behaviors.GetBehavior<ColumnFixing>();
            if (columnFixing == null)
                columnFixing = WebDataGrid1.Behaviors.CreateBehavior<ColumnFixing>();

            // FixLocation.Left pins the column to the grid's left edge.
            columnFixing.FixedColumns.Add(new FixedColumnInfo(key, FixLocation.Left));
        }

        private void HideColumn(string key)
        {
            WebDataGrid1.Columns[key].Hidden = true;
        }

        private void ShowAllColumns()
        {
            // Clears Hidden only on the columns that the view cases can hide; other columns keep
            // their state, so Column1, which PopulateWebDataGrid1 hides, stays hidden.
            WebDataGrid1.Columns["Column31"].Hidden = false;
            WebDataGrid1.Columns["Column7"].Hidden = false;
            WebDataGrid1.Columns["Column21"].Hidden = false;
            WebDataGrid1.Columns["Column22"].Hidden = false;
            WebDataGrid1.Columns["Column24"].Hidden = false;
            WebDataGrid1.Columns["Column25"].Hidden = false;
            WebDataGrid1.Columns["Column4"].Hidden = false;
            WebDataGrid1.Columns["Column5"].Hidden = false;
            WebDataGrid1.Columns["Column11"].Hidden = false;
            WebDataGrid1.Columns["Column13"].Hidden = false;
            WebDataGrid1.Columns["Column37"].Hidden = false;
            WebDataGrid1.Columns["Column38"].Hidden = false;
            WebDataGrid1.Columns["Column39"].Hidden = false;
            WebDataGrid1.Columns["Column41"].Hidden = false;
            WebDataGrid1.Columns["Column42"].Hidden = false;
            WebDataGrid1.Columns["Column43"].Hidden = false;
            WebDataGrid1.Columns["Column12"].Hidden = false;
            WebDataGrid1.Columns["Column28"].Hidden = false;
            WebDataGrid1.Columns["Column31"].Hidden = false;
            WebDataGrid1.Columns["Column34"].Hidden = false;
            WebDataGrid1.Columns["Column33"].Hidden = false;
            WebDataGrid1.Columns["Column35"].Hidden = false;
            WebDataGrid1.Columns["Column36"].Hidden = false;
            WebDataGrid1.Columns["Column45"].Hidden = false;
            WebDataGrid1.Columns["Column44"].Hidden = false;
            WebDataGrid1.Columns["Column26"].Hidden = false;
            WebDataGrid1.Columns["Column27"].Hidden = false;
            WebDataGrid1.Columns["Column40"].Hidden = false;
            WebDataGrid1.Columns["Column8"].Hidden = false;
            WebDataGrid1.Columns["Column9"].Hidden = false;
            WebDataGrid1.Columns["Column17"].Hidden = false;
            WebDataGrid1.Columns["Column18"].Hidden = false;
        }


        /// <summary>
        /// fills the filter drop down with the available views
        /// </summary>
        private void PopulateFilterDropDown()
        {
            // Datasource is a dictionary containing the choice names, and the corrisponding ID in FilterViews
            // the choice names could come from a custom_code table or anything you can think of
            var options = new Dictionary<string, string>();

            // Keys are the enum's int values as strings, which WebDataGrid1_Load parses; Show All
            // is first, so it is selected after binding until the user picks another view.
            options.Add(((int)FilterViews.ShowAll).ToString(), "Show All");
            options.Add(((int)FilterViews.View1).ToString(), "View 1");
            options.Add(((int)FilterViews.View2).ToString(), "View 2");
            options.Add(((int)FilterViews.View3).ToString(), "View 3");
            options.Add(((int)FilterViews.View4).ToString(), "View 4");
            options.Add(((int)FilterViews.View5).ToString(), "View 5");
            options.Add(((int)FilterViews.View6).ToString(), "View 6");

            ddlFilter.DataSource = options;
            // DataValueField reads each KeyValuePair's Key, and DataTextField reads its Value.
            ddlFilter.DataValueField = "Key";
            ddlFilter.DataTextField = "Value";
            ddlFilter.DataBind();
        }

        private void addData(DataTable dt)
        {
            // Values fill Column1, Column2 and onward in order. rand gives digits 0 to 9, rand() +
            // rand() / 10f gives values such as 7 + 3 / 10f = 7.3, and rand() > 5 ? 1 : 0 gives 1
            // for draws 6 to 9, about four times in ten. The last two values are the current time
            // as text.
            dt.Rows.Add(
                      rand()
                    , rand()
                    , "text"
                    , rand()
                    , rand()
                    , "text"
                    , "text"
                    , rand()
                    , rand() + rand() / 10f
                    , rand() + rand() / 10f
                    , rand()
                    , rand()
                    , rand()
                    , (rand() > 5 ? 1 :0)
                    , (rand() > 5 ? 1 :0)
                    , rand()
                    , (rand() > 5 ? 1 :0)
                    , (rand() > 5 ? 1 :0)
                    , rand()
                    , rand()
                    , rand()
                    , "text"
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , rand()
                    , "text"
                    , rand()
                    , rand()
                    , rand()
                    , (rand() > 5 ? 1 :0)
                    , rand()
                    , "text"
                    , DateTime.Now.ToString()
                    , DateTime.Now.ToString()
                    );
        }

        private int rand()
        {
            // Next(10) returns an int from 0 to 9 inclusive.
            return r.Next(10);
        }

        #endregion

        /// <summary>
        /// on selected change we repopulate the grid with the selected view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs after the grid's Load has already applied the newly posted view. It then
            // regenerates the data, so the chosen view is shown over a fresh random table.
            PopulateWebDataGrid1();
            WebDataGrid1.DataBind();
        }
        
    }
}
