/*
 * Query parameter names and view path values for building frontend links, plus a helper that
 * camel-cases an enum name for URIs.
 */
namespace Quarevio.Server.Definitions.Frontend;

public static class UriDefinitions
{
	//Definitions for app and parameter names	
	public const string AppName = "app";	
	public const string Platform = "platform";
	/// <summary>
	/// Quoted separators stay literal under any culture, and zzz writes the UTC offset as +hh:mm.
	/// </summary>
	public const string DateTimeFormatDefault = "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz";
	public const string FilterOrder = "filtersOrder";
	/// <summary>
	/// Template for string.Format: filling {0} with website gives filters.website.operator.
	/// </summary>
	public const string FilterOperator = "filters.{0}.operator";
	public const string FilterValue = "filters.{0}.value";
	public const string FilterIn = "in";
	public const string FilterEqual = "equal";
	public const string FilterIs = "is";
	public const string Detail = "selected";
	public const string DateTimeFromFilter = "since";
	public const string DateTimeToFilter = "until";
	public const string UserTreeFilter = "userTree";
	public const string DestinationPathTypeFilter = "destinationType";
	public const string ApplicationNameFilter = "applicationName";
	public const string WebsiteFilter = "website";
	public const string OperationIdFilter = "operationId";
	public const string ExternalDeviceNameFilter = "externalDeviceName";
	public const string IncidentIdFilter = "incidentId";
	public const string LayoutIdFilter = "layoutId";

	//Definition of values for the app parameter
	public const string PastReportsName = "pastReports";
	public const string DataViewName = "data";
	public const string IncidentsViewName = "adminCenter";
	public const string AppsViewName = "apps";
	/// <summary>
	/// Already carries a query string, so extra parameters must be joined with &amp; rather than ?.
	/// </summary>
	public const string AppsBlockedViewName = "apps?tab=appsBlocked";
	public const string WebsViewName = "websites";
	public const string WebsBlockedViewName = "websites?tab=websBlocked";
	public const string ExternalDevicesViewName = "externalDevices";
	public const string DataDiscoveryViewName = "dataDiscovery";

	public const string BehaviorPrefix = "behavior";
	public const string BehaviorAnalysisViewName = "behavior/analysis";
	public const string AppUsageViewName = "behavior/appUsage";
	public const string WebsiteVisitsViewName = "behavior/appUsage";
	public const string EmailTrafficViewName = "behavior/appUsage";
	// Definitions for console user tabs
	public const string UsersViewName = "users";
	public const string UsersUnlicensedViewName = "users?tab=usersUnlicensed";
	public const string DevicesViewName = "devices";
	public const string ProfileViewName = "profile";


	// Static helper converting FileOperationPathType to its URI string form with a lowercase first letter
	public static string FileOperationPathTypeToUriString(FileOperationPathType pathType)
	{
		var str = pathType.ToString();
		// Empty names and names already starting lowercase are returned unchanged.
		if (string.IsNullOrEmpty(str) || char.IsLower(str[0]))
		{
			return str;
		}

		// Only the first character is lowered, invariantly, so AbcDef becomes abcDef.
		var newFirstChar = char.ToLowerInvariant(str[0]);

		return $"{newFirstChar}{str[1..]}";
	}
}
