/*
 * Attribute metadata for an action: caption, tooltip, image name and the Type that implements it.
 */
using Belveza.Forms.Attributes;
using System;

namespace Belveza.Forms.Attributes
{
    public class DataActionAttribute : Attribute
    {
        public string Caption { get; set; }
        public string Tooltip { get; set; }
        public Type ActionType { get; set; }
        public string ImageName { get; set; }
    }
}
