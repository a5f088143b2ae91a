/*
 * Holds the base address of the sign-in authority as one shared constant.
 */
namespace Quarevio.Office365.Authentication.Definitions
{
    internal class Resources
    {
        public const string AuthorityBase = "https://login.microsoftonline.com/";
    }
}
