/*
 * Describes one permission: its kind, the API's app id and address, and its name, plus two ids
 * that start empty and are set later. ReadyForCreation is true only when both ids are set.
 * Equality and hashing compare kind, resource id, name and both ids but skip ResourceURI, so two
 * permissions that differ only in address are equal.
 */
using System;
using System.Collections.Generic;

namespace Quarevio.Office365.Authentication.Permissions
{
    public class Permission
    {
        public PermissionType Type { get; }
        public Guid Resource { get; }
        public string ResourceURI { get; }
        public string Name { get; }
        /// <summary>
        /// Settable and part of the hash, so changing it while the permission is a key in a hash
        /// set or dictionary makes it unfindable there.
        /// </summary>
        public Guid? Id { get; set; }
        public Guid? ResourceServicePrincipalId { get; set; }

        public Permission(PermissionType type, Guid resource, string resourceURI, string name, Guid? id = null)
        {
            Type = type;
            Resource = resource;
            ResourceURI = resourceURI;
            Name = name;
            Id = id;
        }

        public bool ReadyForCreation()
        {
            if (!Id.HasValue)
            {
                return false;
            }
            return ResourceServicePrincipalId.HasValue;
        }

        public bool IsRole() => Type == PermissionType.Role;

        public bool IsScope() => Type == PermissionType.Scope;

        public override string ToString()
        {
            // Prints name, address and kind; for example a Graph role named User.Read.All shows as
            // "User.Read.All/<Graph address> [Role]". GraphClientProvider joins these strings into
            // its error message.
            return $"{Name}/{ResourceURI} [{Type}]";
        }

        public override bool Equals(object obj)
        {
            return obj is Permission other &&
                   Type == other.Type &&
                   Resource.Equals(other.Resource) &&
                   Name == other.Name &&
                   EqualityComparer<Guid?>.Default.Equals(Id, other.Id) &&
                   EqualityComparer<Guid?>.Default.Equals(ResourceServicePrincipalId, other.ResourceServicePrincipalId);
        }

        public override int GetHashCode()
        {
            // The fields mixed in match those Equals compares, so equal permissions always get
            // equal hashes.
            int hashCode = -1920402656;
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(Resource);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(Id);
            hashCode = hashCode * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(ResourceServicePrincipalId);
            return hashCode;
        }
    }
}
