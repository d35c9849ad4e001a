/*
 * Abstracts an open-file dialog: set Filter, FilterIndex and Multiselect, call ShowDialog, then
 * read File or, with Multiselect, Files.
 */
using System.Collections.Generic;
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IOpenFileDialog
    {
        FileInfo File { get; }
        IEnumerable<FileInfo> Files { get; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
        bool Multiselect { get; set; }
        bool? ShowDialog();
    }
}
