/*
 * Pairs a user tree id with a byte Allowed value.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions
{
    public class TempUserTree
    {
        public Int64 UserTreeId { get; set;  }

        /// <summary>
        /// EmitDefaultValue false tells a data contract serializer to omit Allowed when it is 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public byte Allowed { get; set; }
    }
}
