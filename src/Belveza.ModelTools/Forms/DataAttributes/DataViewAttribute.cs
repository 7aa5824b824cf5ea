/*
 * Metadata for a list or grid view of a model type: caption, tooltip, SVG image name, column
 * auto-sizing, editing, multi-selection and grouping settings.
 */
using System;

namespace Belveza.Forms.Attributes
{
    public class DataViewAttribute : Attribute
    {
        public string Caption { get; set; }
        public string Tooltip { get; set; }
        public string SvgImage { get; set; }
        public bool ColumnAutoSize { get; set; } = true;
        public bool Editable { get; set; } = false;
        public bool Multiselect { get; set; }
        public bool ShowGroupPanel { get; set; }
        public string[] GroupBy { get; set; }
        public override string ToString()
        {
            return Caption;
        }
    }
}
