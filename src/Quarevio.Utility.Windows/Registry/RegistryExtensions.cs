/*
 * Wraps registry access so that reads and key opens try the 64-bit view first and fall back to the
 * 32-bit view, and so that writes create any missing keys along the path. The RegistryItem types
 * each bind one hive, key path, value name, value kind and default, so callers get and set one
 * typed value. Keys returned by OpenSubKey and GetOrCreateSubKey belong to the caller, who must
 * dispose them.
 */
using System;
using Microsoft.Win32;

namespace Quarevio.Utility.Windows.Registry
{
	public static class RegistryExtensions
	{
		#region GetValue

		/// <summary>
		/// Returns the default only when both views give null, which covers a missing key and a
		/// missing value alike.
		/// </summary>
		public static object GetValue(this RegistryHive hKey, string subKey, string value, object defaultValue = null)
		{
			var readValue = GetValue(RegistryView.Registry64, hKey, subKey, value);
			if (readValue != null)
			{
				return readValue;
			}

			readValue = GetValue(RegistryView.Registry32, hKey, subKey, value);
			if (readValue != null)
			{
				return readValue;
			}

			return defaultValue;
		}

		static object GetValue(this RegistryView view, RegistryHive hKey, string subKey, string value)
		{
			using (var key = view.OpenSubKey(hKey, subKey))
			{
				return key?.GetValue(value);
			}
		}

		#endregion GetValue

		#region OpenSubKey

		public static RegistryKey OpenSubKey(this RegistryHive hKey, string subKey, bool writable = false)
		{
			var key = RegistryExtensions.OpenSubKey(RegistryView.Registry64, hKey, subKey, writable);
			if (key != null)
			{
				return key;
			}

			return RegistryExtensions.OpenSubKey(RegistryView.Registry32, hKey, subKey, writable);
		}

		static RegistryKey OpenSubKey(this RegistryView view, RegistryHive hKey, string subKey, bool writable = false)
		{
			// Only the base key is disposed here. The returned subkey is a separate RegistryKey,
			// and the caller must dispose it.
			using (var key = RegistryKey.OpenBaseKey(hKey, view))
			{
				return key.OpenSubKey(subKey, writable);
			}
		}

		public static RegistryKey GetOrCreateSubKey(this RegistryHive hKey, string parentString, string subString)
		{
			// On Windows, Path.Combine joins with a backslash, so Software\X and Y give
			// Software\X\Y. The key is opened writable so the caller can set values on it.
			var key = hKey.OpenSubKey(System.IO.Path.Combine(parentString, subString), true);
			if (key == null)
			{
				key = hKey.CreateSubKey(parentString, subString);
			}

			return key;
		}

		static RegistryKey CreateSubKey(this RegistryHive hKey, string parentString, string subString)
		{
			// Walks up the path until a parent opens, then creates each missing level on the way
			// back down. For example, with parent A\B and sub C, a missing A\B first triggers a
			// call with parent A and sub B.
			RegistryKey parentKey = null;
			try
			{
				parentKey = hKey.OpenSubKey(parentString, true);
				if (parentKey == null)
				{
					//Create parent tree keys
					var parentParentString = System.IO.Path.GetDirectoryName(parentString);
					var parentSimpleString = System.IO.Path.GetFileName(parentString);
					parentKey = hKey.CreateSubKey(parentParentString, parentSimpleString);
				}

				return parentKey.CreateSubKey(subString);
			}
			finally
			{
				// Each intermediate parent is disposed, and only the newly created child is
				// returned.
				parentKey?.Dispose();
			}
		}

		public static void SetValue(this RegistryHive hKey, string path, string name, object value, RegistryValueKind valueKind)
		{
			// Splits Software\X\Y into parent Software\X and leaf Y.
			var parentString = System.IO.Path.GetDirectoryName(path);
			var itemString = System.IO.Path.GetFileName(path);
			using var key = hKey.GetOrCreateSubKey(parentString, itemString);
			key.SetValue(name, value, valueKind);
		}

		#endregion OpenSubKey
	}

	public abstract class RegistryItem<T>
	{
		private RegistryHive _registryHive;
		private string _path;
		private string _valueName;
		private RegistryValueKind _valueKind;
		private T _defaultValue;

		protected RegistryItem(RegistryHive registryHive, string path, string valueName, RegistryValueKind valueKind, T defaultValue = default(T))
		{
			_registryHive = registryHive;
			_path = path;
			_valueName = valueName;
			_valueKind = valueKind;
			_defaultValue = defaultValue;
		}

		public T GetValue()
		{
			// The cast must match the stored data. An int? item reads a DWORD, which comes back as
			// a boxed int.
			return (T)RegistryExtensions.GetValue(_registryHive, _path, _valueName, _defaultValue);
		}

		public void SetValue(T value)
		{
			RegistryExtensions.SetValue(_registryHive, _path, _valueName, value, _valueKind);
		}
	}

	public class RegistryItem : RegistryItem<object>
	{
		public RegistryItem(RegistryHive registryHive, string path, string valueName, RegistryValueKind valueKind, object defaultValue = null)
			: base(registryHive, path, valueName, valueKind, defaultValue)
		{

		}
	}

	public class RegistryItemInt : RegistryItem<int?>
	{
		public RegistryItemInt(RegistryHive registryHive, string path, string valueName, int? defaultValue = null)
			: base(registryHive, path, valueName, RegistryValueKind.DWord, defaultValue)
		{

		}
	}

	public class RegistryItemBool : RegistryItemInt
	{
		public RegistryItemBool(RegistryHive registryHive, string path, string valueName, bool? defaultValue = null)
			: base(registryHive, path, valueName, ToInt(defaultValue))
		{

		}

		/// <summary>
		/// This method hides the base method rather than overriding it, so a call through a
		/// RegistryItemInt reference returns the raw int?. Only 1 maps to true; any other number
		/// maps to false.
		/// </summary>
		public new bool? GetValue()
		{
			var value = base.GetValue();
			if (!value.HasValue)
				return null;

			return value.Value == 1;
		}

		public void SetValue(bool? value)
		{
			base.SetValue(ToInt(value));
		}

		/// <summary>
		/// Maps true to 1 and false to 0, the encoding GetValue reads back.
		/// </summary>
		static int? ToInt(bool? value)
		{
			if (value.HasValue)
				return value.Value ? 1 : 0;

			return null;
		}
	}

	public class RegistryItemString : RegistryItem<string>
	{
		public RegistryItemString(RegistryHive registryHive, string path, string valueName, string defaultValue = null)
			: base(registryHive, path, valueName, RegistryValueKind.String, defaultValue)
		{

		}
	}

	public static class RegistryContants
	{
		public static class SID
		{
			public const string Default = ".DEFAULT";
			public const string LocalSystem = "S-1-5-18";
			public const string NTAuthorityLocalService = "S-1-5-19";
			public const string NTAuthorityNetworkService = "S-1-5-20";
		}
	}
}
