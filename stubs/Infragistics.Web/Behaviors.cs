// Stand-in for Infragistics' grid behaviors, which no registry serves: column fixing only, as src/ calls it.
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Web.UI.GridControls
{
    public class GridBehaviors
    {
        private readonly List<object> behaviors = new List<object>();

        /// <summary>
        /// the behavior of type T, or null until CreateBehavior has made one
        /// </summary>
        public T GetBehavior<T>() where T : class
        {
            return behaviors.OfType<T>().FirstOrDefault();
        }

        public T CreateBehavior<T>() where T : new()
        {
            var behavior = new T();
            behaviors.Add(behavior);
            return behavior;
        }
    }

    /// <summary>
    /// the columns that stay in view when the grid scrolls sideways, in the order they were fixed
    /// </summary>
    public class ColumnFixing
    {
        public List<FixedColumnInfo> FixedColumns { get; } = new List<FixedColumnInfo>();
    }

    /// <summary>
    /// the stand-in fixes columns on the left only, the one side src/ asks for
    /// </summary>
    public enum FixLocation
    {
        Left,
    }

    public class FixedColumnInfo
    {
        public FixedColumnInfo(string columnKey, FixLocation fixLocation)
        {
            ColumnKey = columnKey;
        }

        public string ColumnKey { get; private set; }
    }
}
