/*
 * Declares an Order type whose grid, editor and form metadata live in attributes, and Main reads
 * that metadata back through the static lookup helpers and prints it. It then round-trips a
 * two-button toolbar through JSON and lists the items from a string-list data source and a
 * resource-list data source.
 */
using System;
using Belveza.Forms.Attributes;

namespace Belveza.Forms.Attributes.Example
{
    [DataForm(Title = "Order", ChapterNames = new[] { "General" })]
    public class Order
    {
        [DataCell(Caption = "No.", Rank = 1)]
        [DataEditor(Chapter = "General")]
        public int Number { get; set; }

        // Rank 0 puts this column before Number (rank 1). Name replaces the property name in the
        // printed column list, so it appears as CustomerName.
        [DataCell(Caption = "Customer", Name = "CustomerName", Rank = 0)]
        [DataEditor(Chapter = "General")]
        public string Customer { get; set; }

        // Delivery is not among the form's ChapterNames. The chapter tests expect chapters like
        // this, found only on editors, to be appended after the declared ones.
        [DataEditor(Chapter = "Delivery", DataSource = typeof(StringListDataSource), DataSourceParameters = new object[] { "Fruits.json" })]
        public string Fruit { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Grid columns:");
            foreach (DataCellAttribute cell in DataCellAttribute.GetAttributes(typeof(Order)))
            {
                Console.WriteLine("  " + cell.Name + " (" + cell.Caption + ")");
            }

            Console.WriteLine("Editors:");
            DataEditorAttribute[] editors = DataEditorAttribute.GetAttributes(typeof(Order));
            foreach (DataEditorAttribute editor in editors)
            {
                Console.WriteLine("  " + editor.Property.Name + " in " + editor.Chapter);
            }

            Console.WriteLine("Chapters of '" + DataFormAttribute.GetAttribute(typeof(Order)) + "': " + string.Join(", ", DataFormAttribute.GetChapterNames(typeof(Order))));

            Toolbar toolbar = new Toolbar();
            toolbar.Buttons.Add(new ToolbarButton { Caption = "Save", Tag = "save" });
            // SubItems = { ... } is a collection initializer: it calls Add on the list the button
            // already holds rather than assigning a new one.
            toolbar.Buttons.Add(new ToolbarButton { Caption = "Export", BeginGroup = true, Type = ToolbarButtonType.Menu, SubItems = { "CSV", "PDF" } });
            string json = toolbar.ToJson();
            Console.WriteLine("Toolbar JSON: " + json);
            foreach (ToolbarButton button in Toolbar.FromJson(json).Buttons)
            {
                Console.WriteLine("  read back: " + button.Caption + " " + button.Type + " [" + string.Join(", ", button.SubItems) + "]");
            }

            // Index 2 is Fruit only because editors come back in declaration order and all three
            // properties carry DataEditor, so reordering or adding editor properties changes which
            // editor this picks.
            DataEditorAttribute fruitEditor = editors[2];
            // The parameters array and typeof(Order) become two constructor arguments, the same
            // constructor shape called directly for ResourceListDataSource below.
            EditorDataSource source = (EditorDataSource)Activator.CreateInstance(fruitEditor.DataSource, fruitEditor.DataSourceParameters, typeof(Order));
            Console.WriteLine("String list: " + string.Join(", ", source.GetDataObjects()));

            ResourceListDataSource resources = new ResourceListDataSource(new object[] { @"\.(?<Name>\w+)\.json$" }, typeof(Order));
            Console.WriteLine("Resources: " + string.Join(", ", resources.GetDataObjects()));
        }
    }
}
