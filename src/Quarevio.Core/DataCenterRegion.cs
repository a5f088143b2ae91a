/*
 * Two data-center regions; EU has the underlying value 0.
 */
namespace Quarevio.Core;

public enum DataCenterRegion
{
    EU,
    US
}
