/*
 * Wraps the Silverlight SaveFileDialog behind ISaveFileDialog, so callers depend only on the
 * interface. Every member forwards to a single dialog created in the constructor. ShowDialog has
 * to return true before OpenFile can give a stream to the chosen file.
 */
using System.IO;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public class SaveFileDialog : ISaveFileDialog
    {
        /// <summary>
        /// There is one dialog per wrapper, so the DefaultExt and Filter values set earlier apply
        /// to the next ShowDialog and OpenFile.
        /// </summary>
        private System.Windows.Controls.SaveFileDialog dlg;

        public SaveFileDialog()
        {
            this.dlg = new System.Windows.Controls.SaveFileDialog();
        }

        public string DefaultExt
        {
            get
            {
                return this.dlg.DefaultExt;
            }
            set
            {
                this.dlg.DefaultExt = value;
            }
        }

        public string Filter
        {
            get
            {
                return this.dlg.Filter;
            }
            set
            {
                this.dlg.Filter = value;
            }
        }

        public bool? ShowDialog()
        {
            return this.dlg.ShowDialog();
        }

        public Stream OpenFile()
        {
            return this.dlg.OpenFile();
        }
    }
}
