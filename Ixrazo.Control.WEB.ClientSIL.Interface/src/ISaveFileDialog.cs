/*
 * Save-file dialog: set DefaultExt and Filter, call ShowDialog, then call OpenFile to get the
 * stream to write.
 */
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISaveFileDialog
    {
        string DefaultExt { get; set; }
        string Filter { get; set; }
        bool? ShowDialog();
        Stream OpenFile();
    }
}
