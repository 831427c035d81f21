using System;
using System.Windows.Forms;

namespace WinControls.ListViews.MightyListView {
    /// <summary>
    /// Marks a public property that Generator.GenerateColumns makes into an MLVColumn.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MLVColumnAttribute : Attribute {
        private bool _isEditable;

        public MLVColumnAttribute() {
            IsVisible = true;
            Width = 60;
            MinimumWidth = -1;
            MaximumWidth = -1;
            TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// The column's header; the property's name when left empty.
        /// </summary>
        public string Title { get; set; }

        public string AspectToStringFormat { get; set; }

        public bool CheckBoxes { get; set; }

        public int DisplayIndex { get; set; }

        public string GroupWithItemCountFormat { get; set; }

        public string GroupWithItemCountSingularFormat { get; set; }

        public bool Hyperlink { get; set; }

        public string ImageAspectName { get; set; }

        /// <summary>
        /// When never set, the column is editable exactly when the property has a setter.
        /// </summary>
        public bool IsEditable {
            get { return _isEditable; }
            set {
                _isEditable = value;
                IsEditableSet = true;
            }
        }

        public bool IsEditableSet { get; private set; }

        public bool IsTileViewColumn { get; set; }

        public bool UseInitialLetterForGroup { get; set; }

        public string ToolTipText { get; set; }

        public bool IsVisible { get; set; }

        public bool FillsFreeSpace { get; set; }

        /// <summary>
        /// Has no value unless it is set.
        /// </summary>
        public int? FreeSpaceProportion { get; set; }

        public int MaximumWidth { get; set; }

        public int MinimumWidth { get; set; }

        public int Width { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public object Tag { get; set; }

        public bool TriStateCheckBoxes { get; set; }

        /// <summary>
        /// Ascending values that split the column's values into groups; see MLVColumn.MakeGroupies.
        /// </summary>
        public object[] GroupCutoffs { get; set; }

        public string[] GroupDescriptions { get; set; }
    }
}
