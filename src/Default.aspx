<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WebApplication1._Default" %>
<%@ Register Assembly="Infragistics.Web" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:DropDownList ID="ddlFilter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFilter_SelectedIndexChanged" />
    <ig:WebDataGrid ID="WebDataGrid1" runat="server">
        <Columns>
            <ig:BoundDataField Key="Column1" DataFieldName="Column1" />
            <ig:BoundDataField Key="Column2" DataFieldName="Column2" />
            <ig:BoundDataField Key="Column3" DataFieldName="Column3" />
            <ig:BoundDataField Key="Column4" DataFieldName="Column4" />
            <ig:BoundDataField Key="Column5" DataFieldName="Column5" EditorID="ddlColumn5" />
            <ig:BoundDataField Key="Column6" DataFieldName="Column6" />
            <ig:BoundDataField Key="Column7" DataFieldName="Column7" />
            <ig:BoundDataField Key="Column8" DataFieldName="Column8" />
            <ig:BoundDataField Key="Column9" DataFieldName="Column9" />
            <ig:BoundDataField Key="Column10" DataFieldName="Column10" />
            <ig:BoundDataField Key="Column11" DataFieldName="Column11" />
            <ig:BoundDataField Key="Column12" DataFieldName="Column12" EditorID="ddlColumn12" />
            <ig:BoundDataField Key="Column13" DataFieldName="Column13" />
            <ig:BoundDataField Key="Column14" DataFieldName="Column14" />
            <ig:BoundDataField Key="Column15" DataFieldName="Column15" />
            <ig:BoundDataField Key="Column16" DataFieldName="Column16" />
            <ig:BoundDataField Key="Column17" DataFieldName="Column17" />
            <ig:BoundDataField Key="Column18" DataFieldName="Column18" />
            <ig:BoundDataField Key="Column19" DataFieldName="Column19" EditorID="ddlColumn19" />
            <ig:BoundDataField Key="Column20" DataFieldName="Column20" EditorID="ddlColumn20" />
            <ig:BoundDataField Key="Column21" DataFieldName="Column21" EditorID="ddlColumn21" />
            <ig:TemplateDataField Key="Column22">
                <ItemTemplate>
                    <asp:HyperLink ID="lnkColumn22" runat="server" />
                </ItemTemplate>
            </ig:TemplateDataField>
            <ig:BoundDataField Key="Column23" DataFieldName="Column23" />
            <ig:BoundDataField Key="Column24" DataFieldName="Column24" />
            <ig:BoundDataField Key="Column25" DataFieldName="Column25" />
            <ig:BoundDataField Key="Column26" DataFieldName="Column26" />
            <ig:BoundDataField Key="Column27" DataFieldName="Column27" />
            <ig:BoundDataField Key="Column28" DataFieldName="Column28" />
            <ig:BoundDataField Key="Column29" DataFieldName="Column29" />
            <ig:BoundDataField Key="Column30" DataFieldName="Column30" EditorID="ddlColumn30" />
            <ig:BoundDataField Key="Column31" DataFieldName="Column31" EditorID="ddlColumn31" />
            <ig:BoundDataField Key="Column32" DataFieldName="Column32" EditorID="ddlColumn32" />
            <ig:BoundDataField Key="Column33" DataFieldName="Column33" />
            <ig:BoundDataField Key="Column34" DataFieldName="Column34" EditorID="ddlColumn34" />
            <ig:BoundDataField Key="Column35" DataFieldName="Column35" EditorID="ddlColumn35" />
            <ig:BoundDataField Key="Column36" DataFieldName="Column36" EditorID="ddlColumn36" />
            <ig:BoundDataField Key="Column37" DataFieldName="Column37" EditorID="ddlColumn37" />
            <ig:BoundDataField Key="Column38" DataFieldName="Column38" />
            <ig:BoundDataField Key="Column39" DataFieldName="Column39" />
            <ig:BoundDataField Key="Column40" DataFieldName="Column40" />
            <ig:BoundDataField Key="Column41" DataFieldName="Column41" />
            <ig:BoundDataField Key="Column42" DataFieldName="Column42" />
            <ig:BoundDataField Key="Column43" DataFieldName="Column43" EditorID="ddlColumn43" />
            <ig:BoundDataField Key="Column44" DataFieldName="Column44" />
            <ig:BoundDataField Key="Column45" DataFieldName="Column45" />
            <ig:BoundDataField Key="Column46" DataFieldName="Column46" />
            <ig:BoundDataField Key="Column47" DataFieldName="Column47" />
            <ig:BoundDataField Key="Column48" DataFieldName="Column48" />
            <ig:BoundDataField Key="Column49" DataFieldName="Column49" />
            <ig:BoundDataField Key="Column50" DataFieldName="Column50" />
            <ig:BoundDataField Key="Column51" DataFieldName="Column51" />
            <ig:BoundDataField Key="Column52" DataFieldName="Column52" />
        </Columns>
        <EditorProviders>
            <ig:DropDownProvider ID="ddlColumn5" runat="server" />
            <ig:DropDownProvider ID="ddlColumn30" runat="server" />
            <ig:DropDownProvider ID="ddlColumn35" runat="server" />
            <ig:DropDownProvider ID="ddlColumn20" runat="server" />
            <ig:DropDownProvider ID="ddlColumn12" runat="server" />
            <ig:DropDownProvider ID="ddlColumn19" runat="server" />
            <ig:DropDownProvider ID="ddlColumn31" runat="server" />
            <ig:DropDownProvider ID="ddlColumn32" runat="server" />
            <ig:DropDownProvider ID="ddlColumn34" runat="server" />
            <ig:DropDownProvider ID="ddlColumn36" runat="server" />
            <ig:DropDownProvider ID="ddlColumn37" runat="server" />
            <ig:DropDownProvider ID="ddlColumn21" runat="server" />
            <ig:DropDownProvider ID="ddlColumn43" runat="server" />
        </EditorProviders>
    </ig:WebDataGrid>
</asp:Content>
