/*
 * COM-visible subset of a Windows Forms dialog: title text, modal display, closing and the
 * resulting DialogResult.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belveza.Forms.Attributes
{
    [Guid("F07C59EE-514C-4b7c-A211-E66FE957F4E7")]
    [ComVisible(true)]
    public interface IDialog
    {
        DialogResult DialogResult { get; }
        string Text { get; set; }
        void Close();
        DialogResult ShowDialog();
    }
}
