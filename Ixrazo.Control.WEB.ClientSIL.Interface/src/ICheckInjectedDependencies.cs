/*
 * Declares a single Check method that takes no arguments and returns nothing.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ICheckInjectedDependencies
    {
        void Check();
    }
}
