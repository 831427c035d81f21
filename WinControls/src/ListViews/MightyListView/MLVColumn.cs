using System;
using System.Collections;
using System.Windows.Forms;

namespace WinControls.ListViews.MightyListView {
    /// <summary>
    /// A column of a MightyListView that shows one aspect (property) of the listed objects.
    /// </summary>
    public class MLVColumn : ColumnHeader {
        private object[] _groupCutoffs;
        private string[] _groupDescriptions;

        public MLVColumn(string title, string aspectName) {
            Text = title;
            AspectName = aspectName;
            IsVisible = true;
            FreeSpaceProportion = 1;
        }

        /// <summary>
        /// The name of the property that this column shows.
        /// </summary>
        public string AspectName { get; set; }

        public string AspectToStringFormat { get; set; }

        public bool CheckBoxes { get; set; }

        public string GroupWithItemCountFormat { get; set; }

        public string GroupWithItemCountSingularFormat { get; set; }

        public bool Hyperlink { get; set; }

        public string ImageAspectName { get; set; }

        public bool IsEditable { get; set; }

        public bool IsTileViewColumn { get; set; }

        public bool UseInitialLetterForGroup { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>
        /// Only visible columns are shown by MightyListView.RebuildColumns.
        /// </summary>
        public bool IsVisible { get; set; }

        public bool FillsFreeSpace { get; set; }

        public int FreeSpaceProportion { get; set; }

        public int MaximumWidth { get; set; }

        public int MinimumWidth { get; set; }

        public bool TriStateCheckBoxes { get; set; }

        /// <summary>
        /// Groups values by ascending cutoffs: a value below cutoffs[0] falls in descriptions[0],
        /// one from cutoffs[i - 1] up to cutoffs[i] in descriptions[i], and one at or past the
        /// last cutoff in the last description.
        /// </summary>
        public void MakeGroupies(object[] cutoffs, string[] descriptions) {
            if (cutoffs.Length + 1 != descriptions.Length)
                throw new ArgumentException("There must be one description more than cutoffs.", "descriptions");
            _groupCutoffs = cutoffs;
            _groupDescriptions = descriptions;
        }

        /// <summary>
        /// The description of the group that value falls in, or null before MakeGroupies.
        /// </summary>
        public string GetGroupDescription(object value) {
            if (_groupCutoffs == null)
                return null;
            int i = 0;
            while (i < _groupCutoffs.Length && Comparer.Default.Compare(value, _groupCutoffs[i]) >= 0)
                i++;
            return _groupDescriptions[i];
        }
    }
}
