/*
 * COM-visible helper contract for UI dialogs: creating data list dialogs, capturing a form as an
 * image, prompting for text, options or credentials, printing a picture and showing alert, info
 * and question boxes.
 */
using Belveza.Forms.Attributes;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belveza.Forms.Attributes
{
    [Guid("B122860A-EE3E-4643-AF97-0B86031DF721")]
    [ComVisible(true)]
    public interface IDialogTools
    {
        IDataListDialog CreateDataListDialog();
        Image CaptureForm(Form form);
        /// <summary>
        /// Text is passed by ref so the implementation can read the initial value and hand back the
        /// edited one.
        /// </summary>
        bool PromptInput(string caption, ref string text);
        int PromptOptions(string caption, string[] options, int width, int height);
        bool PromptCredentials(string caption, ref string userName, ref string password);
        /// <summary>
        /// Druckt ein Bild aus.
        /// </summary>
        void PrintImage(stdole.StdPicture picture, bool showPrinterDialog);
        void ShowAlertBox(string txt, string caption = null, bool allowHtml = false);
        void ShowInfoBox(string txt, string caption = null, bool allowHtml = false);
        /// <summary>
        /// Unlike the alert and info boxes, allowHtml defaults to true here.
        /// </summary>
        bool ShowQuestionBox(string txt, string caption = null, bool allowHtml = true);
    }
}
