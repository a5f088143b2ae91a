/*
 * Two attributes hold export options, one for an enum type and one for its fields; neither
 * contains logic, so the defaults set here are all the behaviour they define.
 */
namespace Quarevio.Attributes
{
	/// <summary>
	/// Marks enums to be exported as C++ enum class.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Enum)]
	public sealed class CppEnumExportAttribute : System.Attribute
	{
		public bool Ignore { get; set; } = false;
		public bool UseEnumClass { get; set; } = true;
		public bool UseNamespace { get; set; } = true;
		public string CustomName { get; set; } = string.Empty;
		public string Namespace { get; set; } = "Quarevio";
	}

    /// <summary>
    /// Targets fields, which includes each named member of an enum.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class CppEnumValueExportAttribute : System.Attribute
    {
        public bool Ignore { get; set; } = false;
        public string CustomValueName { get; set; } = string.Empty;
    }
}
