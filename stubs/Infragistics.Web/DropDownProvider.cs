// Stand-in for Infragistics' editor providers, which no registry serves: the drop-down one, as src/ calls it.
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// edits the cells of the columns whose EditorID is its ID with its WebDropDown
    /// </summary>
    public class DropDownProvider : Control
    {
        public WebDropDown EditorControl { get; } = new WebDropDown();
    }

    public class EditorProviderCollection : List<DropDownProvider>
    {
        public DropDownProvider GetProviderById(string id)
        {
            return Find(p => p.ID == id);
        }
    }
}
