/*
 * Marks a component that can be re-initialized by one parameterless Reinitialize call.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IReinitializable
    {
        void Reinitialize();
    }
}
