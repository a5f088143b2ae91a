/*
 * Records one Outlook add-in user for Newtonsoft.Json, using camelCase property names; the client
 * type is written as its EnumMember string through StringEnumConverter instead of as a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quarevio.Definitions.Casb;
using System;

namespace Quarevio.Definitions
{
    public class ActiveAddinUser
    {
        [JsonProperty(PropertyName = "outlookClientType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public OutlookClientType OutlookClientType { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// Defaults to an empty string, so an unset SID serializes as "" rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "userSid")]
        public string UserSid { get; set; } = string.Empty;

        [JsonProperty(PropertyName = "addinVersion")]
        public string AddinVersion { get; set; } = string.Empty;
    }
}
