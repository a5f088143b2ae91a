namespace Quarevio.Core.Parsing;

public static class EmailDomainParser
{
    public static string GetEmailDomain(string email)
    {
        int lastIndex = email.IndexOf('@');
        return lastIndex >= 0 ? email.Substring(lastIndex) : string.Empty;
    }
}
