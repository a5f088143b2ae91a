namespace Quarevio.Core;

public enum SubscriptionProductType
{
    // Note: do not modify these values! (or all references), it's used in server.
    CloudEssentialsUEBA = 137,
    OnPremEssentialsUEBA = 138,

    CloudEssentials = 139,
    OnPremEssentials = 140,

    CloudPremiumUEBA = 141,
    OnPremPremiumUEBA = 142,

    CloudPremium = 143,
    OnPremPremium = 144,

    /// <summary>
    /// CloudProUEBA is 135, out of sequence with its neighbours; the server fixes these values, not
    /// declaration order.
    /// </summary>
    CloudProUEBA = 135,
    OnPremProUEBA = 145,

    CloudPro = 146,
    OnPremPro = 147,

    // QuarevioOne product models
    QuarevioStandard = 173,
    QuarevioPremium = 174,
    QuarevioEnterprise = 175,
    QuarevioOnPrem = 176
}
