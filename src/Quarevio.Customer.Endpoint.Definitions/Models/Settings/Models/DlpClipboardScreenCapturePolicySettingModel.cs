/*
 * Holds one clipboard and screen-capture setting as a mutable data object, filled either property
 * by property after the empty constructor or all at once through the five-argument one.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class DlpClipboardScreenCapturePolicySettingModel
{
    public long Id { get; set; }

    public int Priority { get; set; }

    public bool BlockScreenCapturing { get; set; }

    public bool BlockCopyToClipboard { get; set; }

    public string DataCategory { get; set; }

    /// <summary>
    /// Leaves Id and Priority at zero, both block flags false and DataCategory null until they are
    /// set.
    /// </summary>
    public DlpClipboardScreenCapturePolicySettingModel()
    {
    }

    public DlpClipboardScreenCapturePolicySettingModel(long id,
                                                       int  priority,
                                                       bool blockScreenCapturing,
                                                       bool blockCopyToClipboard,
                                                       string dataCategory)
    {
        // Each argument is stored unchanged, with no range or null checks.
        Id = id;
        Priority = priority;
        BlockScreenCapturing = blockScreenCapturing;
        BlockCopyToClipboard = blockCopyToClipboard;
        DataCategory = dataCategory;
    }
}
