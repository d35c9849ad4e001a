// Stand-in for a file that the server's exports wrote to its disk and that Download.ashx hands
// out (cmd=def: exported on request; cmd=daef: exported automatically for a user).
using System;

namespace Ixrazo.Server.StandIn
{
    public sealed class ExportedFile
    {
        /// <summary>The name the client asks for (ef=).</summary>
        public string FileName { get; set; }

        /// <summary>The user the file was exported for.</summary>
        public Guid UserID { get; set; }

        /// <summary>Exported by an automatic export (cmd=daef) rather than on request (cmd=def).</summary>
        public bool Automatic { get; set; }

        /// <summary>When the export wrote the file, UTC.</summary>
        public DateTime ExportTime { get; set; }

        public string ContentType { get; set; }

        public byte[] Data { get; set; }
    }
}
