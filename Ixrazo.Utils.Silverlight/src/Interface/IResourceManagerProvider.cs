/*
 * Exposes one read-only ResourceManager property.
 */
using System.Resources;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IResourceManagerProvider
    {
         ResourceManager RM { get; }
    }
}
