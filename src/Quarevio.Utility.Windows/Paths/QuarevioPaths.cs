/*
 * Builds absolute paths for the product's settings, event service, debug database, dump folders,
 * install location and Windows temp. Each method appends a fixed subpath to a system special
 * folder or to a directory read from HKLM; DebugDb and QuarevioClientDumpFolder build on other
 * methods here.
 */
using Microsoft.Win32;
using Quarevio.Utility.Windows.Registry;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace Quarevio.Utility.Windows.Paths
{
	public static class QuarevioPaths
	{
		public static string ClientSettings()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Quarevio Client Service";
		}

		public static string EventServiceFolder()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\STEventService";
		}

		public static string DebugDb()
		{
			return EventServiceFolder() + @"\DebugSEE.db";
		}

		public static string Install()
		{
			// Reads the registry directly, without the 64/32-bit fallback in RegistryExtensions.
			return (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Quarevio Technologies\Quarevio", "InstDir", string.Empty);
		}

		public static IEnumerable<string> UsersDumpsFolders()
		{
			const string regKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList\";
			string profilesDir = (string)Microsoft.Win32.Registry.GetValue(regKey, "ProfilesDirectory", string.Empty);
			if (string.IsNullOrEmpty(profilesDir))
			{
				return new List<string>();
			}
			// The query is lazy: a profile folder such as C:\Users\a yields
			// C:\Users\a\AppData\Local\Quarevio Technologies\Quarevio\Dump\, and only folders that
			// exist at enumeration time are returned.
			profilesDir += @"\";
			return (Directory.EnumerateDirectories(profilesDir).Select(x => x + @"\AppData\Local\Quarevio Technologies\Quarevio\Dump\")).Where(x => Directory.Exists(x));
		}

		public static string QuarevioClientDumpFolder()
		{
			return ClientSettings() + @"\Dump\";
		}

		public static string WindowsTemp()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\Temp\";
		}
	}
}
