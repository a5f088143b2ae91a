/*
 * Checks rule-style extension methods over enums from the definitions and database layers. These
 * cover which Casbin roles are root only, how incident reasons and cloud drive types fall into
 * groups, and how category ids are written as strings. They also cover which module combinations
 * contain a module, which culture codes are supported, and which content algorithms are SaaS
 * built-ins. Theory rows pair a value with the results its predicates must give, and facts check
 * fixed strings, sets and thrown exceptions.
 */
using Quarevio.Definitions;
using Quarevio.Server.Definitions;
using Quarevio.Server.Definitions.Casbin;
using Quarevio.Server.Definitions.Extensions;
using Quarevio.Server.Definitions.Reports;
using Quarevio.Server.Definitions.Settings;
using DbEnums = Quarevio.Customer.Database.Core.Enums;

namespace Quarevio.Tests.Definitions;

public class EnumRuleTests
{
    [Theory]
    [InlineData(CasbinRole.LogsViewer, false)]
    [InlineData(CasbinRole.Administrator, true)]
    [InlineData(CasbinRole.InsightsRoleEditor, true)]
    public void CasbinRole_RootOnly(CasbinRole role, bool rootOnly)
    {
        Assert.Equal(rootOnly, role.IsRoleRootOnly());
    }

    [Fact]
    public void CasbinRole_LowLevelRoles_ExcludeHighLevelRoles()
    {
        var low = CasbinRoleConstant.LowLevelRoles.ToList();
        Assert.Contains(CasbinRole.LogsViewer, low);
        Assert.Contains(CasbinRole.InsightsEditor, low);
        Assert.DoesNotContain(CasbinRole.Administrator, low);
        Assert.DoesNotContain(CasbinRole.InsightsRoleEditor, low);
        // LowLevelRoles is expected to hold all but fifteen enum members, so its size is the enum
        // length minus 15. A new role that this list leaves out means raising that number.
        Assert.Equal(Enum.GetValues<CasbinRole>().Length - 15, low.Count);
    }

    [Theory]
    [InlineData(IncidentReason.FileAction, true, false)]
    [InlineData(IncidentReason.NetworkAction, true, false)]
    [InlineData(IncidentReason.BlockedWebsite, false, true)]
    [InlineData(IncidentReason.ThreatLevel, false, false)]
    public void IncidentReason_Groups(IncidentReason reason, bool data, bool blocked)
    {
        // ThreatLevel falls into neither group, and no row here is both a data incident and a
        // blocked-activity incident.
        Assert.Equal(data, reason.IsDataIncident());
        Assert.Equal(blocked, reason.IsBlockedActivityIncident());
    }

    [Theory]
    [InlineData(CloudDriveType.SharePointTenant, true, false)]
    [InlineData(CloudDriveType.SharePointSiteTeam, true, false)]
    [InlineData(CloudDriveType.SharePointFolder, true, false)]
    [InlineData(CloudDriveType.OneDriveBusinessTenant, false, true)]
    public void CloudDriveType_SharepointAndOneDrive(CloudDriveType type, bool sharepoint, bool oneDrive)
    {
        // Every SharePoint variant shown is SharePoint and not OneDrive for Business, and the
        // OneDrive tenant is the reverse.
        Assert.Equal(sharepoint, type.IsSharepoint());
        Assert.Equal(oneDrive, type.IsOneDriveBusiness());
    }

    [Fact]
    public void CategoryStringIds_AreTenDigitKeys()
    {
        // Ids are padded with leading zeros to ten digits, so 120 becomes "0000000120". The
        // AllCategories constant comes out with a minus sign in front of the ten digits.
        Assert.Equal("0000000110", WebCategoryType.Business.GetStringId());
        Assert.Equal("-0000000001", Category.GetStringId(Category.AllCategories));
        Assert.Equal("0000000120", DbEnums.Category.GetStringId(120));
        Assert.Contains(WebCategoryType.Malware, AppsWebsCategories.RiskyWebCategories);
    }

    [Fact]
    public void ModuleGroups_ListCombinationsHoldingTheModule()
    {
        // The Dlp set is fixed as a literal. For Auditor, only one property is checked: every
        // listed number has the Auditor flag bit set.
        Assert.Equal(new HashSet<int> { 2, 3, 6, 7, 8, 9 }, Modules.Dlp.GetModuleNumbers());
        Assert.All(Modules.Auditor.GetModuleNumbers(), n => Assert.True((n & (int)Modules.Auditor) != 0));
        // FileGuard has no entry in either the server or the database lookup, so both calls throw
        // KeyNotFoundException instead of returning an empty set.
        Assert.Throws<KeyNotFoundException>(() => Modules.FileGuard.GetModuleNumbers());
        Assert.Throws<KeyNotFoundException>(() => DbEnums.ModuleGroup.GetModuleNumbers(DbEnums.Modules.FileGuard));
    }

    [Fact]
    public void Culture_MapsLanguagesAndChecksCodesIgnoringCase()
    {
        // Language values map to .NET culture names. IsSupportedCulture ignores case, so "EN-us"
        // matches. The JapaneseJapan constant exists but is not supported.
        Assert.Equal("pt-BR", Language.Pt_BR.GetCultureInfo().Name);
        Assert.True(Culture.IsSupportedCulture("EN-us"));
        Assert.False(Culture.IsSupportedCulture(Culture.JapaneseJapan));
    }

    [Fact]
    public void SaasBuiltins_AndDisplayNames()
    {
        Assert.True(ContentPredefinedAlgorithm.IpAddress.IsSaasBuiltin());
        Assert.False(ContentPredefinedAlgorithm.TurkishID.IsSaasBuiltin());
        // The database ContentType has its own IsSaasBuiltin, reached through its extensions class
        // rather than as an instance call.
        Assert.True(DbEnums.ContentTypeExtensions.IsSaasBuiltin(DbEnums.ContentType.EmailAddress));
        Assert.False(DbEnums.ContentTypeExtensions.IsSaasBuiltin(DbEnums.ContentType.Regex));
        Assert.Equal("File System Activity", IncidentCategory.FileSystemActivity.GetDisplayNameString());
        // A value cast from 3 comes back as the plain text "3" rather than a display name.
        Assert.Equal("3", ((IncidentCategory)3).GetDisplayNameString());
    }
}
