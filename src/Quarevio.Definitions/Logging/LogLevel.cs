/*
 * Log severities spaced apart, from Verbose (100) up to Disabled (10000), so their numbers order
 * them by severity. Each primary member has a CustomValueName such as LVL_INFO for its
 * CppEnumExport, and the uppercase names that follow are aliases with the same values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quarevio.Attributes;
using System.Diagnostics.CodeAnalysis;

namespace Quarevio.Definitions.Logging
{
    [CppEnumExport(UseEnumClass = false)]
    public enum LogLevel
    {
        [CppEnumValueExport(CustomValueName = "LVL_VERBOSE")]
        Verbose = 100,
        [CppEnumValueExport(CustomValueName = "LVL_DEBUG")]
        Debug = 200,
        [CppEnumValueExport(CustomValueName = "LVL_INFO")]
        Info = 400,
        [CppEnumValueExport(CustomValueName = "LVL_WARNING")]
        Warning = 600,
        [CppEnumValueExport(CustomValueName = "LVL_ERROR")]
        Error = 800,
        [CppEnumValueExport(CustomValueName = "LVL_CRITICAL")]
        Critical = 1000,
        /// <summary>
        /// At 1500, Important ranks above Critical (1000).
        /// </summary>
        [CppEnumValueExport(CustomValueName = "LVL_IMPORTANT")]
        Important = 1500,
        [CppEnumValueExport(CustomValueName = "LVL_DISABLED")]
        Disabled = 10000,

        // The names Microsoft.Extensions.Logging bridges and the connector use, as aliases.
        SysTrace = Verbose,
        /// <summary>
        /// SysTrace, TRACE and Verbose all equal 100, so Enum.ToString on that value may return any
        /// of the three names.
        /// </summary>
        TRACE = Verbose,
        DEBUG = Debug,
        INFORMATION = Info,
        WARNING = Warning,
        ERROR = Error,
        CRITICAL = Critical,
        /// <summary>
        /// NONE shares Disabled's value, 10000, the highest in the enum.
        /// </summary>
        NONE = Disabled
    }
}
