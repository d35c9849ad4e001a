/*
 * Ties a view model to its view; the out modifier lets it be used as one for a base view type.
 */
namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface IViewModel<out ViewType> : IGeneralViewModel
		where ViewType : ISilverlightView
	{
		ViewType View { get; }
	}

	public delegate void MessageBoxPopUpAsyncResultHandler(System.Windows.MessageBoxResult extResult);
}
