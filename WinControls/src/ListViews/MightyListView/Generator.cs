using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using WinControls.ListViews.MightyListView;
namespace WinControls.ListViews.MightyListView {
    /// <summary>
    /// This class contain methods to generate columns from a type.
    /// </summary>
    public static class Generator {

        /// <summary>
        /// Generate columns for all columns that have a MLVColumnAttribute and have some public getter.
        /// This method sorts the columns by their DisplayIndex.
        /// </summary>
        /// <param name="mlv">The listview</param>
        /// <param name="enumerable">The collection of objects</param>
        public static void GenerateColumns(MightyListView mlv, IEnumerable enumerable) {
            // Only the first element's runtime type is used, and the method returns right after
            // it. Elements of other types later in the collection add no columns.
            foreach (object x in enumerable) {
                GenerateColumns(mlv, x.GetType());
                return;
            }

            // An empty collection gives no type to read, so the list view ends up with no items
            // and no columns.
            ReplaceColumns(mlv, new List<MLVColumn>());
        }

        /// <summary>
        /// Generate columns for all columns that have a MLVColumnAttribute and have some public getter.
        /// This method sorts the columns by their DisplayIndex.
        /// </summary>
        /// <param name="mlv">The listview</param>
        /// <param name="type">The class</param>
        public static void GenerateColumns(MightyListView mlv, Type type) {
            IList<MLVColumn> columns = GenerateColumns(type);
            ReplaceColumns(mlv, columns);
        }

        private static void ReplaceColumns(MightyListView mlv, IList<MLVColumn> columns) {
            // Clear removes items and columns from the view. AllColumns is then emptied, so no
            // column from the previous type survives.
            mlv.Clear();
            mlv.AllColumns.Clear();
            // RebuildColumns runs only when there is at least one column to show.
            if (columns.Count > 0) {
                mlv.AllColumns.AddRange(columns);
                mlv.RebuildColumns();
            }
        }

        /// <summary>
        /// Generate columns for all columns that have a MLVColumnAttribute and have some public getter.
        /// This method sorts the columns by their DisplayIndex.
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>A list of columns</returns>
        public static IList<MLVColumn> GenerateColumns(Type type) {
            List<MLVColumn> columns = new List<MLVColumn>();
            // Only public properties are scanned. Properties without an MLVColumnAttribute get no
            // column.
            foreach (PropertyInfo pi in type.GetProperties()) {
                MLVColumnAttribute attr = Attribute.GetCustomAttribute(pi, typeof(MLVColumnAttribute)) as MLVColumnAttribute;
                if (attr != null)
                    columns.Add(MakeColumnFromAttribute(pi.Name, attr, pi.CanWrite));
            }
            // List.Sort is not stable, so columns with equal DisplayIndex may come out in either
            // order.
            columns.Sort(
                delegate(MLVColumn x, MLVColumn y) {
                    return x.DisplayIndex.CompareTo(y.DisplayIndex);
                });
            return columns;
        }

        private static MLVColumn MakeColumnFromAttribute(string aspectName, MLVColumnAttribute attr, bool editable) {
            string name = attr.Title;
            if (String.IsNullOrEmpty(name))
                name = aspectName;

            MLVColumn column = new MLVColumn(name, aspectName);
            column.AspectToStringFormat = attr.AspectToStringFormat;
            column.CheckBoxes = attr.CheckBoxes;
            column.DisplayIndex = attr.DisplayIndex;
            column.GroupWithItemCountFormat = attr.GroupWithItemCountFormat;
            column.GroupWithItemCountSingularFormat = attr.GroupWithItemCountSingularFormat;
            column.Hyperlink = attr.Hyperlink;
            column.ImageAspectName = attr.ImageAspectName;
            // An explicit IsEditable on the attribute wins. Otherwise the column is editable
            // exactly when the property has a setter.
            if (attr.IsEditableSet)
                column.IsEditable = attr.IsEditable;
            else
                column.IsEditable = editable;
            column.IsTileViewColumn = attr.IsTileViewColumn;
            column.UseInitialLetterForGroup = attr.UseInitialLetterForGroup;
            column.ToolTipText = attr.ToolTipText;
            column.IsVisible = attr.IsVisible;
            column.FillsFreeSpace = attr.FillsFreeSpace;
            // Without a value on the attribute, the column keeps its own default proportion.
            if (attr.FreeSpaceProportion.HasValue)
                column.FreeSpaceProportion = attr.FreeSpaceProportion.Value;
            column.MaximumWidth = attr.MaximumWidth;
            column.MinimumWidth = attr.MinimumWidth;
            column.Width = attr.Width;
            column.Text = name;
            column.TextAlign = attr.TextAlign;
            column.Tag = attr.Tag;
            column.TriStateCheckBoxes = attr.TriStateCheckBoxes;
            // Groups are built only when both cutoffs and descriptions are given; either one alone
            // is ignored.
            if (attr.GroupCutoffs != null && attr.GroupDescriptions != null)
                column.MakeGroupies(attr.GroupCutoffs, attr.GroupDescriptions);
            return column;
        }
    }

}
