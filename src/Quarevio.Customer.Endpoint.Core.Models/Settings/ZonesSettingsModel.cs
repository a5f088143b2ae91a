/*
 * Defines zones. ZonesSettingsModel holds an optional list of zones, and each ZoneSettingsModel
 * has an id, a name, a safe flag and optional lists of devices, domains and emails. Each class
 * pairs a full constructor with a parameterless one that leaves its fields unset.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class ZonesSettingsModel : SettingsModelBase
    {
        public List<ZoneSettingsModel>? Zones { get; set; }

        public ZonesSettingsModel(List<ZoneSettingsModel>? zones)
        {
            Zones = zones;
        }

        public ZonesSettingsModel()
        {

        }
    }

    public class ZoneSettingsModel
    {
        /// <summary>
        /// Fixed ids that Id can be compared against: 1 for the safe zone and -1 for no zone.
        /// </summary>
        public const long SafeZoneId = 1;
        public const long NotInZoneZoneId = -1;

        public long Id { get; set; }
        public string? Name { get; set; }
        public bool IsSafe { get; set; }
        /// <summary>
        /// Devices, Domains and Emails may each be null, which is a separate case from being empty.
        /// </summary>
        public List<ZoneDevice>? Devices { get; set; }
        public List<ZoneDomain>? Domains { get; set; }
        public List<ZoneEmail>? Emails { get; set; }

        public ZoneSettingsModel(long id, string? name, bool isSafe, List<ZoneDevice>? devices, List<ZoneDomain>? domains, List<ZoneEmail>? emails)
        {
            Id = id;
            Name = name;
            IsSafe = isSafe;
            Devices = devices;
            Domains = domains;
            Emails = emails;
        }

        public ZoneSettingsModel()
        {

        }
    }

    public class ZoneDevice
    {
        public string? InstancePath { get; set; }
        public string? Description { get; set; }

        public ZoneDevice(string? instancePath, string? description)
        {
            InstancePath = instancePath;
            Description = description;
        }

        public ZoneDevice()
        {

        }
    }

    public class ZoneDomain
    {
        public string? Domain { get; set; }

        public ZoneDomain(string? domain)
        {
            Domain = domain;
        }

        public ZoneDomain()
        {

        }
    }

    public class ZoneEmail
    {
        public string? Email { get; set; }

        /// <summary>
        /// Takes a non-nullable string, although Email itself is nullable and the parameterless
        /// constructor leaves it null.
        /// </summary>
        public ZoneEmail(string email)
        {
            Email = email;
        }

        public ZoneEmail()
        {

        }
    }
}
