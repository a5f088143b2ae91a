/*
 * Tag origin: user classification is 0 and smart classification is 1.
 */
namespace Quarevio.Server.Definitions
{
    public enum DataClassificationTagType
    {
        UserClassification = 0,
        SmartClassification = 1,
    }
}
