/*
 * Contract for an executable action, given an optional context object that defaults to null.
 */
using Belveza.Forms.Attributes;

namespace Belveza.Forms.Attributes
{
    public interface IDataAction
    {
        void Execute(object dataContext = null);
    }
}
