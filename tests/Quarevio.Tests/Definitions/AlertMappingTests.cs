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
        Assert.Throws<InvalidOperationException>(() => ThreatLevel.Informational.ToAlertManagementType());
        Assert.Null(ThreatLevel.Informational.ToAlertManagementType(allowNull: true));
        Assert.Throws<InvalidOperationException>(() => PolicyMode.LogOnly.ToAlertManagementType());
        Assert.Null(PolicyMode.Disabled.ToAlertManagementType(allowNulls: true));
    }

    [Fact]
    public void RiskAndPolicyAlerts_DoNotCollideWithIncidentAlerts()
    {
        var mapped = new[] { ThreatLevel.Low, ThreatLevel.Medium, ThreatLevel.High }.Select(l => l.ToAlertManagementType()!.Value)
            .Concat(new[] { PolicyMode.Block, PolicyMode.Notify, PolicyMode.Override }.Select(m => m.ToAlertManagementType()!.Value))
            .ToList();

        Assert.Equal(mapped.Count, mapped.Distinct().Count());
        Assert.DoesNotContain(mapped, a => a.IsIncidentBasedAlertType());
        Assert.Throws<InvalidOperationException>(() => AlertManagementType.Block.ToMinimalIncidentSeverity());
    }

    [Theory]
    [InlineData(AlertManagementType.HighSeverityIncident, OcsfSeverity.High)]
    [InlineData(AlertManagementType.MediumOrHigherSeverityIncident, OcsfSeverity.Medium)]
    [InlineData(AlertManagementType.LowOrHigherSeverityIncident, OcsfSeverity.Low)]
    public void IncidentAlerts_AreIncidentBasedWithMinimalSeverity(AlertManagementType type, OcsfSeverity severity)
    {
        Assert.True(type.IsIncidentBasedAlertType());
        Assert.Equal(severity, type.ToMinimalIncidentSeverity());
    }
}
