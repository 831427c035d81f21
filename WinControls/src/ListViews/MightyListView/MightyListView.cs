using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WinControls.ListViews.MightyListView {
    /// <summary>
    /// A ListView that knows more columns than it shows: AllColumns holds every column, and
    /// RebuildColumns shows the visible ones.
    /// </summary>
    public class MightyListView : ListView {
        private readonly List<MLVColumn> _allColumns = new List<MLVColumn>();

        /// <summary>
        /// Every column this view knows, shown or not.
        /// </summary>
        public List<MLVColumn> AllColumns {
            get { return _allColumns; }
        }

        /// <summary>
        /// Shows the visible columns of AllColumns, in DisplayIndex order.
        /// </summary>
        public void RebuildColumns() {
            // OrderBy is stable, so columns with equal DisplayIndex keep their AllColumns order.
            MLVColumn[] ordered = _allColumns.Where(column => column.IsVisible).OrderBy(column => column.DisplayIndex).ToArray();

            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(ordered);
            EndUpdate();
        }
    }
}
