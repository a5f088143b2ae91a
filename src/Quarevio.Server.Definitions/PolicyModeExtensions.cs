/*
 * Converts a PolicyMode into the AlertManagementType member of the same name (Block, Notify or
 * Override), with a nullable result so an unmatched mode can give null.
 */
using System;

using static Quarevio.Server.Definitions.AlertManagementType;

namespace Quarevio.Server.Definitions
{
    public static class PolicyModeExtensions
    {
        public static AlertManagementType? ToAlertManagementType(this PolicyMode policyMode, bool allowNulls = false)
        {
            switch (policyMode)
            {
                case PolicyMode.Block:
                    return Block;
                case PolicyMode.Notify:
                    return Notify;
                case PolicyMode.Override:
                    return Override;
                // Any other mode throws InvalidOperationException naming the value, unless
                // allowNulls is true, which returns null instead.
                default:
                    if (!allowNulls)
                        throw new InvalidOperationException($"Unexpected policy mode={policyMode}");
                    return null;
            }
        }
    }
}
