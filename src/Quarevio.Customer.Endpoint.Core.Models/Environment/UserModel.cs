/*
 * Holds a set of users as UserTreeModel entries, plus a result type that pairs each entry's
 * SourceOrderId with a UserId. A caller can use that result to match the entries it sent to the
 * ids it gets back. UserTreeModel also derives UserDomain from its domain fields.
 */
using System;
using System.Collections.Generic;
using Quarevio.Core.Extensions;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    public class UsersSetModel
    {
        public List<UserTreeModel> Users { get; set; }
    }

    public class UsersSetResultMappingModel
    {
        public long SourceOrderId { get; set; }
        public long UserId { get; set; }

        public UsersSetResultMappingModel(long sourceOrderId, long userId)
        {
            SourceOrderId = sourceOrderId;
            UserId = userId;
        }
    }

    public class UsersSetResultModel
    {
        public List<UsersSetResultMappingModel> UsersMapping { get; set; }

        public UsersSetResultModel(List<UsersSetResultMappingModel> usersMapping)
        {
            UsersMapping = usersMapping;
        }
    }

    public class UserTreeModel
    {
        public long SourceOrderId { get; set; }
        public string Name { get; set; } = null!;
        public string? CanonicalName { get; set; }
        public string? Login { get; set; }
        public string Domain { get; set; } = null!;
        public bool IsInDomain { get; set; }
        public string? CloudSid { get; set; }
        /// <summary>
        /// Returns Domain only when IsInDomain is false, CloudSid is null and Name.IsIntuneSid() is
        /// false; in every other case it returns null. Example: IsInDomain false, CloudSid null and
        /// a Name that fails IsIntuneSid gives Domain, while setting CloudSid gives null. Name must
        /// be non-null when CloudSid is null.
        /// </summary>
        public string? UserDomain
        {
            get
            {
                if (!IsInDomain
                    && CloudSid == null
                    && !Name.IsIntuneSid())
                {
                    return Domain;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
