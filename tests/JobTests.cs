/*
 * Tests the attribute library against small fixture classes. The checks cover an exact JSON round
 * trip for a toolbar, how grid cells and editors are found, named and ordered, and how form
 * chapters are assembled. They also cover how embedded resources feed the string and resource data
 * sources, and whether the dialog-tools factory builds a fresh host object per call. Row and
 * Person mix annotated and plain properties so that the auto-generate switch has something to add.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Belveza.Forms.Attributes;
using Xunit;

namespace Belveza.Forms.Attributes.Tests
{
    public class Row
    {
        [DataCell(Caption = "Id", Rank = 2)]
        public int Id { get; set; }
        [DataCell(Name = "FullName", Rank = 1)]
        public string Name { get; set; }
        /// <summary>
        /// This property has no attribute, so it appears only when auto-generation is on. The
        /// expected order places it ahead of the ranked columns.
        /// </summary>
        public string Note { get; set; }
    }

    [DataForm(Title = "Person", ChapterNames = new[] { "Main", "Extra" })]
    public class Person
    {
        // Lower-case main still maps to the declared Main, since the expected chapter list
        // contains no separate main entry.
        [DataEditor(Chapter = "main")]
        public string First { get; set; }
        // Notes is not declared on the form, so it is expected after Main and Extra.
        [DataEditor(Chapter = "Notes")]
        public string Last { get; set; }
        public string Remark { get; set; }
    }

    public class ToolbarTests
    {
        [Fact]
        public void ButtonsComeBackAsWritten()
        {
            Toolbar toolbar = new Toolbar();
            toolbar.Buttons.Add(new ToolbarButton { Caption = "Save", Tag = "save", BeginGroup = true, Type = ToolbarButtonType.CheckButton });
            toolbar.Buttons.Add(new ToolbarButton { Caption = "More", SubItems = { "A", "B" }, Type = ToolbarButtonType.Menu });

            string json = toolbar.ToJson();
            Toolbar read = Toolbar.FromJson(json);

            Assert.DoesNotContain("HasImage", json);
            // These are exact substring checks, so the serialized order of Tag before BeginGroup,
            // and Menu written as the number 2, are part of the expected output.
            Assert.Contains("\"Tag\":\"save\",\"BeginGroup\":true", json);
            Assert.Contains("\"SubItems\":[\"A\",\"B\"],\"Type\":2", json);
            Assert.Equal(2, read.Buttons.Count);
            // Serializing the parsed toolbar must reproduce the original text exactly, which shows
            // that nothing is dropped or reordered.
            Assert.Equal(json, read.ToJson());
        }
    }

    public class AttributeTests
    {
        [Theory]
        [InlineData(false, "FullName:Name,Id:Id")]
        [InlineData(true, "Note:Note,FullName:Name,Id:Id")]
        public void GridColumnsAreNamedAndRanked(bool autoGenerate, string expected)
        {
            DataCellAttribute[] cells = DataCellAttribute.GetAttributes(typeof(Row), autoGenerate);
            Assert.Equal(expected, string.Join(",", cells.Select(i => i.Name + ":" + i.Property.Name)));
        }

        [Theory]
        [InlineData(false, "First,Last")]
        [InlineData(true, "First,Last,Remark")]
        public void EditorsFollowDeclaration(bool autoGenerate, string expected)
        {
            DataEditorAttribute[] editors = DataEditorAttribute.GetAttributes(typeof(Person), autoGenerate);
            Assert.Equal(expected, string.Join(",", editors.Select(i => i.Property.Name)));
        }

        [Fact]
        public void FormAndChaptersComeFromTheClass()
        {
            Assert.Equal("Person", DataFormAttribute.GetAttribute(typeof(Person)).Title);
            Assert.Equal(new[] { "*", "Main", "Extra", "Notes" }, DataFormAttribute.GetChapterNames(typeof(Person)));
        }

        [Fact]
        public void ClassWithoutFormHasOnlyTheStarChapter()
        {
            Assert.Null(DataFormAttribute.GetAttribute(typeof(Row)));
            Assert.Equal(new[] { "*" }, DataFormAttribute.GetChapterNames(typeof(Row)));
        }
    }

    public class DataSourceTests
    {
        [Theory]
        [InlineData("Colors.json", "Red,Green")]
        [InlineData("Sizes(1).json", "S,M")]
        [InlineData("Missing.json", null)]
        public void StringListIsReadFromTheResource(string name, string expected)
        {
            var list = new StringListDataSource(new object[] { name }, typeof(Row)).GetDataObjects();
            Assert.Equal(expected, list == null ? null : string.Join(",", list));
        }

        [Theory]
        [InlineData(@"Tests\.(?<Name>\w+)\.json$", true, "Colors")]
        [InlineData(@"\.json$", true, "Belveza.Forms.Attributes.Tests.Colors.json,Sizes(1).json")]
        [InlineData("Sizes(1)", false, "Sizes(1).json")]
        [InlineData("s(1", true, "Sizes(1).json")]
        public void ResourceNamesMatchThePattern(string pattern, bool tryRegEx, string expected)
        {
            var names = new ResourceListDataSource(new object[] { pattern, tryRegEx }, typeof(Row)).GetDataObjects();
            // Ordinal sorting makes the result independent of the order in which resources are
            // enumerated.
            Assert.Equal(expected, string.Join(",", names.Select(i => (string)i).OrderBy(i => i, StringComparer.Ordinal)));
        }
    }

    public class FormsGlobalsTests
    {
        /// <summary>
        /// A minimal host implementation whose members return fixed defaults; only its type matters
        /// to the factory test.
        /// </summary>
        private class HostTools : IDialogTools
        {
            public IDataListDialog CreateDataListDialog() => null;
            public Image CaptureForm(Form form) => null;
            public bool PromptInput(string caption, ref string text) => false;
            public int PromptOptions(string caption, string[] options, int width, int height) => -1;
            public bool PromptCredentials(string caption, ref string userName, ref string password) => false;
            public void PrintImage(stdole.StdPicture picture, bool showPrinterDialog) { }
            public void ShowAlertBox(string txt, string caption = null, bool allowHtml = false) { }
            public void ShowInfoBox(string txt, string caption = null, bool allowHtml = false) { }
            public bool ShowQuestionBox(string txt, string caption = null, bool allowHtml = true) => false;
        }

        [Fact]
        public void QueryDialogToolsCreatesTheHostsClass()
        {
            // DialogToolsClass is static state shared across the process, so the test sets it back
            // to null before it ends.
            FormsGlobals.DialogToolsClass = typeof(HostTools);
            IDialogTools first = FormsGlobals.QueryDialogTools();
            Assert.IsType<HostTools>(first);
            // A second query must return a different object, so the factory creates a new instance
            // on each call instead of caching one.
            Assert.NotSame(first, FormsGlobals.QueryDialogTools());

            FormsGlobals.DialogToolsClass = null;
            Assert.Null(FormsGlobals.QueryDialogTools());
        }
    }
}
