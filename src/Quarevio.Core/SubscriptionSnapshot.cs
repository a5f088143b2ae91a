/*
 * Carries a flat copy of customer and subscription data in one object, with customer fields first
 * and subscription fields second. It has no behavior: the constructor only assigns each argument
 * to its matching property, without checks or defaults, and the public setters let any value be
 * changed afterwards.
 */
namespace Quarevio.Core;

public class SubscriptionSnapshot
{
    public string CustomerName { get; set; }

    public string CustomerContactName { get; set; }

    public string CustomerContactEmail { get; set; }

    public string CustomerStreet { get; set; }

    public string CustomerCity { get; set; }

    public string CustomerZip { get; set; }

    /// <summary>
    /// Nullable, so a snapshot can lack a country, and the constructor keeps null as given.
    /// </summary>
    public int? CustomerCountryId { get; set; }

    public string CustomerWeb { get; set; }

    public string CustomerIndustry { get; set; }

    public string CustomerHubSpotId { get; set; }

    public int SubscriptionOrderId { get; set; }

    public SubscriptionType SubscriptionType { get; set; }

    public DateTimeOffset SubscriptionValidFrom { get; set; }

    /// <summary>
    /// Unlike SubscriptionValidFrom, this may be null, and null is stored as passed.
    /// </summary>
    public DateTimeOffset? SubscriptionValidTo { get; set; }

    public SubscriptionProductType SubscriptionProductType { get; set; }

    public bool SubscriptionIsActive { get; set; }

    /// <summary>
    /// Stored as given; the constructor accepts any int, including zero or negative values.
    /// </summary>
    public int SubscriptionSeats { get; set; }

    public string SubscriptionEmail { get; set; }

    public string SubscriptionOrigin { get; set; }

    /// <summary>
    /// The arguments follow the property order. Because many of them are strings, swapping two
    /// neighbours still compiles, so callers must keep the order.
    /// </summary>
    public SubscriptionSnapshot(
        string customerName,
        string customerContactName,
        string customerContactEmail,
        string customerStreet,
        string customerCity,
        string customerZip,
        int? customerCountryId,
        string customerWeb,
        string customerIndustry,
        string customerHubSpotId,
        int subscriptionOrderId,
        SubscriptionType subscriptionType, 
        DateTimeOffset subscriptionValidFrom, 
        DateTimeOffset? subscriptionValidTo,
        SubscriptionProductType subscriptionProductType,
        bool subscriptionIsActive,
        int subscriptionSeats,
        string subscriptionEmail, 
        string subscriptionOrigin)
    {
        // Customer fields are assigned first, then subscription fields, and no value is trimmed or
        // validated.
        CustomerName = customerName;
        CustomerContactName = customerContactName;
        CustomerContactEmail = customerContactEmail;
        CustomerStreet = customerStreet;
        CustomerCity = customerCity;
        CustomerZip = customerZip;
        CustomerCountryId = customerCountryId;
        CustomerWeb = customerWeb;
        CustomerIndustry = customerIndustry;
        CustomerHubSpotId = customerHubSpotId;

        SubscriptionOrderId = subscriptionOrderId;
        SubscriptionType = subscriptionType;
        SubscriptionValidFrom = subscriptionValidFrom;
        SubscriptionValidTo = subscriptionValidTo;
        SubscriptionProductType = subscriptionProductType;
        SubscriptionIsActive = subscriptionIsActive;
        SubscriptionSeats = subscriptionSeats;
        SubscriptionEmail = subscriptionEmail;
        SubscriptionOrigin = subscriptionOrigin;
    }
}
