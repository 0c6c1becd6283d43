/*
 * Holds one program candidate as a name, a resolved path, an execution path, an icon string and a
 * Found flag; the image form fills these from registry lookups and lists only entries with Found
 * set.
 */
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib.Utilities;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using Clipboard = System.Windows.Forms.Clipboard;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using FileDialog = System.Windows.Forms.FileDialog;
using Process = System.Diagnostics.Process;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace ElroLio.Toolbox.j2534ToolBox
{
	internal sealed class ApplicationEntry
	{
		public ApplicationEntry()
		{
			// Name, path and icon start as empty strings, not null, so string checks on them work;
			// ApplicationExecutionPath stays null until it is assigned.
			ApplicationPath = (ApplicationIcon = (ApplicationName = string.Empty));
			Found = false;
		}

		public string ApplicationName { get; set; }

		public string ApplicationPath { get; set; }

		public string ApplicationExecutionPath { get; set; }

		public string ApplicationIcon { get; set; }

		public bool Found { get; set; }
	}
}
