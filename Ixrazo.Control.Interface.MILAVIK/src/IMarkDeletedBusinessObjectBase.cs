namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Bazový interface, který musí implementovat každý obchodní objekt,
    /// který má příznak IsDeleleted
    /// </summary>
    public interface IMarkDeletedBusinessObjectBase : IVersionedBusinessObjectBase, IBusinessObjectBase
    {
        /// <summary>
        /// Indikuje, zda byl objekt znepřístupněn
        /// </summary>
        bool IsDeleted { get; set; }
    }
}
