/*
 * Holds a toolbar's buttons in a BindingList, which raises list-change events for bound controls,
 * and converts the toolbar to and from JSON.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;

namespace Belveza.Forms.Attributes
{
    public class Toolbar
    {
        public BindingList<ToolbarButton> Buttons { get; set; } = new BindingList<ToolbarButton>();
        /// <summary>
        /// Builds a new Toolbar from JSON in the shape that ToJson writes.
        /// </summary>
        public static Toolbar FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<Toolbar>(json);
        public string ToJson() => Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
}
