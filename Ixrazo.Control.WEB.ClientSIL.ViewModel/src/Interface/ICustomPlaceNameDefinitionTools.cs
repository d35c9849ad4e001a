/*
 * Declares a tool that creates a new custom place name definition view model container.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface ICustomPlaceNameDefinitionTools
    {
        CustomPlaceNameDefinitionViewModelContainer CreateNew();
    }

}
