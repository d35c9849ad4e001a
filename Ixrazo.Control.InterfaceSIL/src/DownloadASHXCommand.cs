/*
 * Request parameter names and command codes for a download call: cmd takes def or daef, and ef and
 * userid travel beside it.
 */
using System;

namespace Ixrazo.Control.InterfaceSIL
{
	public class DownloadASHXCommand
	{
		public const String Param_Command = "cmd";
		public const String Param_Command_Value_DownloadExportedFile = "def";
		public const String Param_Command_Value_DownloadAutomaticallyExportedFile = "daef";
		public const String Param_ExportedFile = "ef";
		public const String Param_UserID = "userid";
	}
}
