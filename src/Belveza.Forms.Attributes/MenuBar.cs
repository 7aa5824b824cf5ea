/*
 * Lists the two kinds of bar a menu can be placed on.
 */
namespace Belveza.Forms.Attributes
{
    public enum MenuBarType
    {
        MainBar,
        StatusBar
    }    
}
