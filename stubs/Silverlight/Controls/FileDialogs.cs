// Stand-in for Silverlight's OpenFileDialog and SaveFileDialog (System.Windows.Controls): there is
// no user to pick a file, so what the user picks is decided by the host (or a test) through the
// public static hooks ChooseFiles / ChooseFile. Without a hook the user cancels: ShowDialog
// returns false. The dialogs then give the chosen files as FileInfo, and OpenFile() creates the
// file chosen to save.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Windows.Controls
{
    public sealed class OpenFileDialog
    {
        /// <summary>Host: the paths the user picks in the dialog shown (several only if Multiselect); null or none = cancelled.</summary>
        public static Func<OpenFileDialog, IEnumerable<string>> ChooseFiles { get; set; }

        private List<FileInfo> files;

        public string Filter { get; set; }
        public int FilterIndex { get; set; } = 1;
        public bool Multiselect { get; set; }

        /// <summary>The file picked; null until ShowDialog returned true.</summary>
        public FileInfo File { get { return files != null && files.Count > 0 ? files[0] : null; } }

        /// <summary>The files picked; null until ShowDialog returned true.</summary>
        public IEnumerable<FileInfo> Files { get { return files; } }

        public bool? ShowDialog()
        {
            files = null;
            var hook = ChooseFiles;
            IEnumerable<string> chosen = hook == null ? null : hook(this);
            if (chosen == null) return false;
            var picked = new List<FileInfo>();
            foreach (string path in chosen)
            {
                if (string.IsNullOrEmpty(path)) continue;
                picked.Add(new FileInfo(path));
                if (!Multiselect) break;
            }
            if (picked.Count == 0) return false;
            files = picked;
            return true;
        }
    }

    public sealed class SaveFileDialog
    {
        /// <summary>Host: the path the user picks to save to; null = cancelled.</summary>
        public static Func<SaveFileDialog, string> ChooseFile { get; set; }

        private string chosenPath;

        public string Filter { get; set; }
        public int FilterIndex { get; set; } = 1;
        public string DefaultExt { get; set; }

        public bool? ShowDialog()
        {
            chosenPath = null;
            var hook = ChooseFile;
            string path = hook == null ? null : hook(this);
            if (string.IsNullOrEmpty(path)) return false;
            if (Path.GetExtension(path).Length == 0 && !string.IsNullOrEmpty(DefaultExt))
                path += DefaultExt.StartsWith(".") ? DefaultExt : "." + DefaultExt;
            chosenPath = path;
            return true;
        }

        /// <summary>Creates (or overwrites) the file picked and opens it for writing.</summary>
        public Stream OpenFile()
        {
            if (chosenPath == null) throw new InvalidOperationException("No file was selected: call ShowDialog first.");
            return new FileStream(chosenPath, FileMode.Create, FileAccess.ReadWrite);
        }
    }
}
