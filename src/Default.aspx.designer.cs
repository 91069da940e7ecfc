namespace WebApplication1
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlFilter;

        protected global::Infragistics.Web.UI.GridControls.WebDataGrid WebDataGrid1;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn5;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn30;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn35;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn20;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn12;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn19;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn31;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn32;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn34;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn36;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn37;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn21;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddlColumn43;
    }
}
