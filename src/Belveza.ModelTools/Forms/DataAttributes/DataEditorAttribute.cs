/*
 * Describes how each property of a model type is edited in a form: label placement, editor kind,
 * read-only state, chapter grouping, a data source type for choice lists, and reference lookups.
 * GetAttributes reflects over the type's public instance properties. It binds each found or
 * generated attribute to its PropertyInfo and returns them ordered by Rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Belveza.Forms.Attributes
{
    /// <summary>
    /// Modelliert einen Wert-Editor für eine Eigenschaft, üblicherweise auf der UI-Seite, also ein Eingabe-Control.
    /// </summary>
    public class DataEditorAttribute : Attribute
    {
        public EditorLabelLocation LabelLocation { get; set; } = EditorLabelLocation.Default;
        public string ControlTypeName { get; set; }
        public EditorType EditorType { get; set; } = EditorType.Auto;
        public bool AcceptsTab { get; set; }
        public bool ReadOnly { get; set; } = false;
        public bool EnableTextEdit { get; set; } = false;
        public string FontName { get; set; }
        /// <summary>
        /// DataFormAttribute.GetChapterNames collects these chapter names, dropping
        /// case-insensitive duplicates.
        /// </summary>
        public string Chapter { get; set; }
        public Type DataSource { get; set; }
        public string ExampleValue { get; set; }

        /// <summary>
        /// Parametereliste für die Datenquelle
        /// </summary>
        public object[] DataSourceParameters { get; set; }

        /// <summary>
        /// Beschreibungs-Text, der unter der Eingabe angezeigt werden kann.
        /// </summary>
        public string InfoText { get; set; }

        /// <summary>
        /// Optionaler Platzhalter-Text im Editor, der leer bleibt, wenn der Wert leer ist.
        /// </summary>
        public string NullText { get; set; }

        /// <summary>
        /// Filled in by GetAttributes with the property the attribute belongs to.
        /// </summary>
        public PropertyInfo Property { get; set; }

        public Type ReferenceType { get; set; }
        public string ReferenceIdPropertyName { get; set; }
        public string ReferenceDisplayTextPropertyName { get; set; }
        /// <summary>
        /// Nullable, so unranked editors stay distinct from rank 0; OrderBy places null before any
        /// number, e.g. null, 1, 3.
        /// </summary>
        public int? Rank { get; set; } = null;
        public bool Visible { get; set; } = true;

        public static DataEditorAttribute[] GetAttributes(Type t, bool autoGenerate = false)
        {
            List<DataEditorAttribute> rLst = new List<DataEditorAttribute>();
            foreach (PropertyInfo propertyInfo in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty))
            {
                DataEditorAttribute dataEditorAttribute = propertyInfo.GetCustomAttribute<DataEditorAttribute>();
                if (dataEditorAttribute != null)
                {
                    rLst.Add(dataEditorAttribute);
                    // Unlike DataCellAttribute, no name is derived here; the PropertyInfo is the
                    // only link back to the property.
                    dataEditorAttribute.Property = propertyInfo;
                }
                else
                {
                    // autoGenerate adds default editors (EditorType.Auto, Visible true, no
                    // chapter) for unattributed properties.
                    if (autoGenerate)
                    {
                        dataEditorAttribute = new DataEditorAttribute();
                        dataEditorAttribute.Property = propertyInfo;
                        rLst.Add(dataEditorAttribute);
                    }
                }
            }
            // The stable sort keeps reflection order among equal Rank values, but .NET does not
            // guarantee the order GetProperties returns.
            return rLst.OrderBy(i => i.Rank).ToArray();
        }
    }
}
