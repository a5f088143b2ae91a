/*
 * Turns an LDAP distinguished name into a list that starts with the dotted domain and then walks
 * down through the OU and CN parts, with backslashes removed.
 */
using System.Text.RegularExpressions;

namespace Quarevio.Core.Helpers;

public static class ActiveDirectoryHelper
{
    public static List<string> SplitDistinguishedName(string distinguishedName)
    {
        var result = new List<string>();
        var ousAndCn = Regex.Split(distinguishedName, "DC=");
            
        var domain = string.Join('.', ousAndCn.Skip(1).Select(x => Unescape(x.TrimEnd(','))));
        foreach (var item in Regex.Split(ousAndCn[0], "CN=|OU="))
        {
            if (string.IsNullOrEmpty(item))
            {
                continue;
            }

            var component = item.TrimEnd(',');
            component = Unescape(component);
            result.Add(component);
        }

        if (!string.IsNullOrEmpty(domain))
        {
            result.Add(domain);
        }

        // Example: "CN=Ann,OU=Staff,DC=corp,DC=local" is collected as [Ann, Staff, corp.local] and
        // reversed to ["corp.local", "Staff", "Ann"].
        result.Reverse();
        return result;
    }

    public static string Unescape(string s) => s.Replace("\\", "");
}
