/*
 * Ways a business application is identified, numbered implicitly from zero.
 */
namespace Quarevio.Server.Definitions;

public enum BusinessApplicationIdentifierType
{
    ApplicationHash,
    WebDomain,
    BundleName,
    PackageFamilyName
}
