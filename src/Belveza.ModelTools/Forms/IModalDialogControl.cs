using Belveza.Forms.Attributes;
using System;
using System.Windows.Forms;

namespace Belveza.Forms.Attributes
{
    public interface IModalDialogControl
    {
        /// <summary>
        /// Rückgabe: true = close, false = don't close!
        /// </summary>
        bool OnDialogClose(ref DialogResult result);
        bool OkEnabled { get; }
        event EventHandler OkEnabledChanged;
    }
}
