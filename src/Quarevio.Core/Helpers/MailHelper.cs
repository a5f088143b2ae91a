/*
 * Checks and cleans email addresses and maps attachment extensions to MIME types.
 */
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace Quarevio.Core.Helpers;

public static class MailHelper
{
    public static bool IsValid(string email)
    {
        // Null, empty and over-300-character addresses fail before parsing. Otherwise
        // MailAddress.TryCreate decides on the lowercased text.
        if (string.IsNullOrEmpty(email) || email.Length > 300)
        {
            return false;
        }

        return MailAddress.TryCreate(email.ToLower(), out var validatedAddress);
    }

    public static string SanitizeEmail(string email)
    {
        string pattern = @"[^\x00-\x7F]+";
        return Regex.Replace(email, pattern, "");
    }

    public static string GetAttachmentContentType(string extension)
    {
        // Matching ignores case and expects the leading dot. Unknown extensions get
        // application/octet-stream.
        return extension.ToLowerInvariant() switch
        {
            ".zip" => "application/zip",
            ".xlsx" => "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            ".docx" => "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            ".pdf" => "application/pdf",
            _ => "application/octet-stream"
        };
    }
}
