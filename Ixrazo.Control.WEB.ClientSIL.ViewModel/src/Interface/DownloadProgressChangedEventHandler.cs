/*
 * Declares the handler signature for download progress notifications carrying
 * DownloadProgressChangedEventArgs.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public delegate void DownloadProgressChangedEventHandler(object sender, DownloadProgressChangedEventArgs e);
}
