/*
 * Converts a ThreatLevel into its risk-event AlertManagementType, so Low, Medium and High become
 * LowRiskEvent, MediumRiskEvent and HighRiskEvent.
 */
using System;
using static Quarevio.Server.Definitions.AlertManagementType;

namespace Quarevio.Server.Definitions
{
    public static class ThreatLevelExtensions
    {
        public static AlertManagementType? ToAlertManagementType(this ThreatLevel threatLevel, bool allowNull = false)
        {
            switch (threatLevel)
            {
                case ThreatLevel.Low:
                    return LowRiskEvent;
                case ThreatLevel.Medium:
                    return MediumRiskEvent;
                case ThreatLevel.High:
                    return HighRiskEvent;
                // Any other level throws InvalidOperationException naming the value, unless
                // allowNull is true, in which case the caller gets null instead.
                default:
                    if (!allowNull)
                        throw new InvalidOperationException($"Unexpected threat level={threatLevel}");
                    return null;
            }
        }
    }
}
