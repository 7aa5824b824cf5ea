/*
 * Enumerations used by the editor and form attributes for label placement and the kind of input
 * control.
 */
namespace Belveza.Forms.Attributes
{
    public enum EditorLabelLocation
    {
        Default = 0,
        Top = 1,
        Left = 2,
        Right = 3,
        Bottom = 4
    }

    public enum EditorType
    {
        Auto,
        MemoEdit,
        ComboEdit,
        LookupEdit,
        ColorEdit,
        PasswordEdit,
        MemoExEdit,
    }
}
