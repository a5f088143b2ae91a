/*
 * Pins the mapping from threat levels and policy modes to alert management types, and the lowest
 * incident severity that each incident-based alert type covers. Each theory row pairs one input
 * value with the alert type or OCSF severity that the extension method must return.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Tests.Definitions;

public class AlertMappingTests
{
    [Theory]
    [InlineData(ThreatLevel.Low, AlertManagementType.LowRiskEvent)]
    [InlineData(ThreatLevel.Medium, AlertManagementType.MediumRiskEvent)]
    [InlineData(ThreatLevel.High, AlertManagementType.HighRiskEvent)]
    public void ThreatLevel_MapsToRiskEventAlert(ThreatLevel level, AlertManagementType expected)
    {
        Assert.Equal(expected, level.ToAlertManagementType());
    }

    [Theory]
    [InlineData(PolicyMode.Block, AlertManagementType.Block)]
    [InlineData(PolicyMode.Notify, AlertManagementType.Notify)]
    [InlineData(PolicyMode.Override, AlertManagementType.Override)]
    public void PolicyMode_MapsToAlertOfSameName(PolicyMode mode, AlertManagementType expected)
    {
        Assert.Equal(expected, mode.ToAlertManagementType());
    }

    [Fact]
    public void UnmappedLevelsAndModes_ThrowUnlessNullAllowed()
    {
        // LogOnly has no alert mapping, so the default call throws. Disabled, called with
        // allowNulls set to true, yields null instead of throwing.
        Assert.Throws<InvalidOperationException>(() => PolicyMode.LogOnly.ToAlertManagementType());
        Assert.Null(PolicyMode.Disabled.ToAlertManagementType(allowNulls: true));
    }

    [Theory]
    [InlineData(AlertManagementType.HighSeverityIncident, OcsfSeverity.High)]
    [InlineData(AlertManagementType.MediumOrHigherSeverityIncident, OcsfSeverity.Medium)]
    [InlineData(AlertManagementType.LowOrHigherSeverityIncident, OcsfSeverity.Low)]
    public void IncidentAlerts_AreIncidentBasedWithMinimalSeverity(AlertManagementType type, OcsfSeverity severity)
    {
        // Each incident alert type in these rows must report itself as incident based. It must
        // also name the lowest severity it covers, for example Medium for
        // MediumOrHigherSeverityIncident.
        Assert.True(type.IsIncidentBasedAlertType());
        Assert.Equal(severity, type.ToMinimalIncidentSeverity());
    }
}
