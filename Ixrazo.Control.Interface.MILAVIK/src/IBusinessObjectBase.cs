using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Bazový interface, který musí implementovat každý obchodní objekt
    /// </summary>
    public interface IBusinessObjectBase
    {
        /// <summary>
        /// ID objektu
        /// </summary>
        Guid ID { get; set; }        
    }
}
