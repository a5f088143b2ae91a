/*
 * Pairs an address string with a flag marking it as an IP address; both are set only at
 * construction.
 */
namespace Quarevio.Core.Cryptography
{
    public class AddressRecord
    {
        public string Address { get; }

        public bool IsIpAddress { get; }


        /// <summary>
        /// Stores both arguments as given, without checking that the flag matches the string.
        /// </summary>
        public AddressRecord(
            string address,
            bool isIpAddress)
        {
            Address = address;
            IsIpAddress = isIpAddress;
        }
    }
}
