/*
 * Kinds of observable data artifact, each with a fixed number and a Display label. Enum.ToString
 * returns the member name, so a label such as "IP Address" must be read from the DisplayAttribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Observables represent common data artifacts such as IP, domain, hostname, url, user name.
    /// List from <see href="https://light.crowdstrike.com/ocsf/observable-types"/>.
    /// </summary>
    public enum ObservableType
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        [Display(Name = "Unknown")]
        Unknown = 0,

        /// <summary>
        /// Values 1 to 18 name single values such as an address, a port or a hash.
        /// </summary>
        [Display(Name = "Hostname")]
        Hostname = 1,
        [Display(Name = "IP Address")]
        IpAddress = 2,
        [Display(Name = "MAC Address")]
        MacAddress = 3,
        [Display(Name = "User Name")]
        UserName = 4,
        [Display(Name = "Email Address")]
        EmailAddress = 5,
        [Display(Name = "URL String")]
        UrlString = 6,
        [Display(Name = "File Name")]
        FileName = 7,
        [Display(Name = "Hash")]
        Hash = 8,
        [Display(Name = "Process Name")]
        ProcessName = 9,
        [Display(Name = "Resource UID")]
        ResourceUid = 10,
        [Display(Name = "Port")]
        Port = 11,
        [Display(Name = "Subnet")]
        Subnet = 12,
        [Display(Name = "Command Line")]
        CommandLine = 13,
        [Display(Name = "Country")]
        Country = 14,
        [Display(Name = "Process ID")]
        ProcessId = 15,
        [Display(Name = "HTTP User-Agent")]
        HttpUserAgent = 16,
        /// <summary>
        /// The CWE and CVE labels keep the "Object: uid" wording as their display text.
        /// </summary>
        [Display(Name = "CWE Object: uid")]
        CweObjectUid = 17,
        [Display(Name = "CVE Object: uid")]
        CveObjectUid = 18,
        /// <summary>
        /// No member takes 19. Values 20 to 30 name whole entities such as an endpoint, a user or a
        /// file.
        /// </summary>
        [Display(Name = "Endpoint")]
        Endpoint = 20,
        [Display(Name = "User")]
        User = 21,
        [Display(Name = "Email")]
        Email = 22,
        [Display(Name = "Uniform Resource Locator")]
        UniformResourceLocator = 23,
        [Display(Name = "File")]
        File = 24,
        [Display(Name = "Process")]
        Process = 25,
        [Display(Name = "Geo Location")]
        GeoLocation = 26,
        [Display(Name = "Container")]
        Container = 27,
        [Display(Name = "Registry Key")]
        RegistryKey = 28,
        [Display(Name = "Registry Value")]
        RegistryValue = 29,
        [Display(Name = "Fingerprint")]
        Fingerprint = 30,
        /// <summary>
        /// Other is 99, which leaves 31 to 98 unassigned.
        /// </summary>
        [Display(Name = "Other")]
        Other = 99,
    }
}
