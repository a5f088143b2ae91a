/*
 * Contract for any object that exposes a settable Hash string.
 */
namespace Quarevio.Core.Cryptography
{
    public interface IHashData
    {
        string Hash { get; set; }
    }
}
