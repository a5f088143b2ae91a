/*
 * Cache lookup outcomes; NotInitialized is -1, so 0 means a miss.
 */
namespace Quarevio.Definitions.Content
{
    public enum CacheInfoDef
    {
        NotInitialized = -1,
        Miss = 0,
        L1Hit = 1,
        L2Hit = 2,
        ChildFullHit = 3,
        ChildPartialHit = 4
    }
}
