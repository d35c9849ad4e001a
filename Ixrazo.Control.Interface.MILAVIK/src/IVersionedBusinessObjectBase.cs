using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Bazový interface, který musí implementovat každý obchodní objekt,
    /// který má příznak verzování
    /// </summary>
    public interface IVersionedBusinessObjectBase : IBusinessObjectBase
    {
        /// <summary>
        /// Příznak verzování, každá editace se provádí novým objektem, 
        /// klíčem editace/verze je id+ObjectVersion
        /// </summary>
        DateTime ObjectVersion { get; set; }
    }
}
