/*
 * A component started by Run and halted by Stop, neither taking arguments nor returning a result.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IRunnableComponent
    {
        void Run();
        void Stop();
    }
}
