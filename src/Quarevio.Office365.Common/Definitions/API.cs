/*
 * Builds versioned base URLs from the host constants in Resources.
 */
namespace Quarevio.Office365.Common.Definitions;

public static class API
{
    public const string ManagementAPI = $"{Resources.O365ManagementAPI}/api/v1.0/";
    public const string GraphAPI = $"{Resources.MSGraphAPI}/v1.0";
}
