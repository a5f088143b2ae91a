namespace Quarevio.Core.Parsing;

public static class EmailDomainParser
{
    public static string GetEmailDomain(string email)
    {
        int lastIndex = email.LastIndexOf('@');
        return lastIndex >= 0 ? email.Substring(lastIndex + 1) : string.Empty;
    }
}
