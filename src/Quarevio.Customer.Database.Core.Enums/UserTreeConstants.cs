/*
 * Fixed node ids of the user tree: positive ids 1–3 for root, unknown and Active Directory,
 * negative ids for mobile and cloud groups, and 0 as the root's parent.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Database.Core
{
    public static class UserTreeConstants
    {
        public const long RootParentId = 0;
        public const long RootId = 1;
        public const long UnknownId = 2;
        public const long ActiveDirectoryId = 3;
        public const long MobileGroupId = -1;
        public const long CloudGroupId = -3;

        public static readonly List<long> DefaultSelectedUsersPcs = new List<long> { RootId };

        /// <summary>
        /// Lists every id above except RootParentId.
        /// </summary>
        public static readonly List<long> DefaultGroups = new List<long>
        {
            RootId,
            UnknownId,
            ActiveDirectoryId,
            MobileGroupId,
            CloudGroupId
        };
    }
}
