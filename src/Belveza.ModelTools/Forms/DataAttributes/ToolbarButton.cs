/*
 * Serializable description of a toolbar button: caption, image, tag, group-start flag, sub-item
 * names and a click, check or menu kind.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Belveza.Forms.Attributes
{
    public class ToolbarButton
    {
        public string Caption { get; set; }
        public object Image { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }

        /// <summary>
        /// Derived from Image, so it is left out of JSON output and hidden from property grids.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool HasImage
        {
            get { return Image != null; }
        }
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> SubItems { get; set; } = new List<string>();
        public ToolbarButtonType Type { get; set; } = ToolbarButtonType.ClickButton;
    }

    public enum ToolbarButtonType
    {
        ClickButton,
        CheckButton,
        Menu
    }
}
