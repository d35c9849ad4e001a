namespace Ixrazo.Utils.Silverlight.Interface
{
    /// <summary>
    /// represents the general View entry, which all viewModels have
    /// </summary>
    public interface IGeneralViewModel
    {
        /// <summary>
        /// the view which is controlled by the current ViewModel
        /// </summary>
        ISilverlightView View { get; }
    }
}
