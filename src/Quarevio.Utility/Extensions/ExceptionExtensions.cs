using System;
using System.Text;

namespace Quarevio.Utility.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Type, HRESULT, message and stack trace of the exception and of each inner exception under it.
        /// </summary>
        public static string ToDetailedString(this Exception exception)
        {
            var text = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current != exception)
                    text.AppendLine().AppendLine("Inner exception:");
                text.AppendLine($"{current.GetType().FullName} (0x{current.HResult:X8}): {current.Message}");
                if (current.StackTrace != null)
                    text.AppendLine(current.StackTrace);
            }
            return text.ToString().TrimEnd();
        }
    }
}
