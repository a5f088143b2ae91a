/*
 * Severity from Unknown 0 to Fatal 6, rising with the number.
 */
namespace Quarevio.Server.Definitions
{
    public enum OcsfSeverity
    {
        Unknown = 0,

        Informational = 1,

        Low = 2,

        Medium = 3,

        High = 4,

        Critical = 5,

        Fatal = 6
    }
}
