/*
 * Supplies ITimeout instances to callers that each need their own timer.
 */
namespace Ixrazo.Utils.SysSIL.Portable.Interface
{
    public interface ITimeoutFactory
    {
        ITimeout CreateNewTimeout();
    }
}
