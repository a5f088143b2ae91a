/*
 * Numbers the two web URL protocols: Http as 0 and Https as 1.
 */
namespace Quarevio.Utility.Helpers
{
    public enum WebUrlProtocol : int
    {
        Http = 0,
        Https = 1
    }
}
