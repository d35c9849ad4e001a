/*
 * Wraps the Silverlight OpenFileDialog behind the IOpenFileDialog interface. Every member forwards
 * straight to one dialog instance created in the constructor. Filter, FilterIndex and Multiselect
 * are therefore set before ShowDialog, and File or Files are read after it returns.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public class OpenFileDialog : IOpenFileDialog
    {
        /// <summary>
        /// One dialog instance is kept for the wrapper's lifetime, so settings and the last
        /// selection carry over between ShowDialog calls.
        /// </summary>
        System.Windows.Controls.OpenFileDialog dlg;

        public OpenFileDialog()
        {
            dlg = new System.Windows.Controls.OpenFileDialog();
        }

        public FileInfo File
        {
            get { return dlg.File; }
        }

        public IEnumerable<FileInfo> Files
        {
            get { return dlg.Files; }
        }

        public string Filter
        {
            get { return dlg.Filter; }
            set { dlg.Filter = value; }
        }

        public int FilterIndex
        {
            get { return dlg.FilterIndex; }
            set { dlg.FilterIndex = value; }
        }

        public bool Multiselect
        {
            get { return dlg.Multiselect; }
            set { dlg.Multiselect = value; }
        }

        /// <summary>
        /// Silverlight only allows this call from a user-initiated handler such as a button click.
        /// </summary>
        public bool? ShowDialog()
        {
            return dlg.ShowDialog();
        }
    }
}
