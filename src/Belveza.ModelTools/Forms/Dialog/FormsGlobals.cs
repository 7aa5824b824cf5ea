/*
 * QueryDialogTools creates a new instance of the registered DialogToolsClass type on each call.
 */
using System;

namespace Belveza.Forms.Attributes
{
    public static class FormsGlobals
    {
        public static Type DialogToolsClass { get; set; }

        public static IDialogTools QueryDialogTools()
        {
            IDialogTools rTools = null;

            if (DialogToolsClass != null)
            {
                // Yields null when no type is set or the type does not implement IDialogTools;
                // Activator throws if the type lacks a public parameterless constructor.
                rTools = Activator.CreateInstance(DialogToolsClass) as IDialogTools;
            }

            return rTools;
        }

    }
}
