/*
 * Tests that Generator builds MightyListView columns from MLVColumn attributes on a type's
 * properties, and that a later call with an empty list clears them. Properties without the
 * attribute get no column. AllColumns keeps hidden columns, while Columns holds only the visible
 * ones.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using WinControls.ListViews.MightyListView;

namespace Tests.WinControls
{
    [TestFixture]
    public class GeneratorTests
    {
        public class Person
        {
            [MLVColumn(Title = "Name", DisplayIndex = 1)]
            public string Name { get; set; }

            [MLVColumn(Title = "Age", DisplayIndex = 0, GroupCutoffs = new object[] { 18, 65 }, GroupDescriptions = new[] { "Child", "Adult", "Senior" })]
            public int Age { get; }

            [MLVColumn(Title = "Id", DisplayIndex = 2, IsEditable = false)]
            public int Id { get; set; }

            [MLVColumn(Title = "Secret", DisplayIndex = 3, IsVisible = false)]
            public string Secret { get; set; }

            [MLVColumn(DisplayIndex = 4)]
            public string Nickname { get; set; }

            public string NotAColumn { get; set; }
        }

        [Test]
        public void GeneratesColumnsFromAttributes()
        {
            MightyListView view = new MightyListView();
            Generator.GenerateColumns(view, typeof(Person));

            // Columns are ordered by DisplayIndex, so Age (0) comes before Name (1); NotAColumn
            // has no attribute and is skipped.
            CollectionAssert.AreEqual(new[] { "Age", "Name", "Id", "Secret", "Nickname" }, view.AllColumns.Select(c => c.AspectName));
            // Secret is hidden, so only AllColumns has it; Nickname has no Title, and its header
            // falls back to the property name.
            CollectionAssert.AreEqual(new[] { "Age", "Name", "Id", "Nickname" }, view.Columns.Cast<MLVColumn>().Select(c => c.Text));
            // Age has only a getter and comes out not editable without IsEditable = false; Id is
            // switched off explicitly.
            CollectionAssert.AreEqual(new[] { false, true, false, true, true }, view.AllColumns.Select(c => c.IsEditable));

            MLVColumn age = view.AllColumns[0];
            // Cutoffs 18 and 65 give three groups: 17 is below 18, 18 itself starts Adult, and 80
            // is past 65.
            Assert.AreEqual("Child", age.GetGroupDescription(17));
            Assert.AreEqual("Adult", age.GetGroupDescription(18));
            Assert.AreEqual("Senior", age.GetGroupDescription(80));
            // Name has no cutoffs, so it yields no group description.
            Assert.IsNull(view.AllColumns[1].GetGroupDescription(17));

            // Generating from an empty list replaces the earlier columns and leaves none.
            Generator.GenerateColumns(view, new List<Person>());
            Assert.AreEqual(0, view.Columns.Count);
            Assert.AreEqual(0, view.AllColumns.Count);
        }
    }
}
