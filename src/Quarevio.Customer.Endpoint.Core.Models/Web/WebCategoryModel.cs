/*
 * Web category result for a URL, carrying a categorization timestamp.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Web;

public class WebCategoryModel
{
    /// <summary>
    /// Get-only, so Category is fixed at construction while Url and the timestamp remain settable.
    /// </summary>
    public WebCategoryType Category { get; }

    public string Url { get; set; }

    public DateTime WebCategorizationTimestamp { get; set; }

    public WebCategoryModel(WebCategoryType category, string url, DateTime webCategorizationTimestamp)
    {
        Category = category;

        Url = url;

        this.WebCategorizationTimestamp = webCategorizationTimestamp;
    }
}
