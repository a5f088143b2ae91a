using System;

namespace Quarevio.Office365.Common.Definitions;

/// <summary>
/// Fixed addresses and application identifiers of the cloud services, kept together so each address
/// matches its identifier.
/// </summary>
public static class Resources
{
    /// <summary>
    /// Base addresses carry no trailing slash, so anything built on them must add its own
    /// separator.
    /// </summary>
    public const string O365ManagementAPI = "https://manage.office.com";
    public const string MSGraphAPI = "https://graph.microsoft.com";
    public const string AzureGraphAPI = "https://graph.windows.net";
    public const string ExchangeAPI = "https://outlook.office365.com";

    /// <summary>
    /// APP_ID of Office365 Management API.
    /// More details at: <see href="https://msdn.microsoft.com/en-us/office-365/office-365-management-activity-api-reference"/>
    /// </summary>
    public static readonly Guid O365ManagementAPIAppId = Guid.Parse("c5393580-f805-4401-95e8-94b7a6ef2fc2");

    /// <summary>
    /// MS Graph documentation: <see href="https://learn.microsoft.com/en-us/graph/api/overview?view=graph-rest-1.0"/>
    /// </summary>
    public static readonly Guid MSGraphAPIAppId = Guid.Parse("00000003-0000-0000-c000-000000000000");

    /// <summary>
    /// Azure Graph documentation: <see href="https://learn.microsoft.com/en-us/previous-versions/azure/ad/graph/api/entity-and-complex-type-reference"/>
    /// </summary>
    public static readonly Guid AzureGraphAPIAppId = Guid.Parse("00000002-0000-0000-c000-000000000000");

    /// <summary>
    /// Exchange documentation: <see href="https://learn.microsoft.com/en-us/office/office-365-management-api/office-365-service-communications-api-reference#appendix-b-office-365-api-identification-details"/>
    /// </summary>
    public static readonly Guid ExchangeAPIAppId = Guid.Parse("00000002-0000-0ff1-ce00-000000000000");
}
