/*
 * Holds the append blob URL for an agent task upload.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentTaskUploadUrlModel
{
    public Uri AppendBlobUrl { get; set; }

    public AgentTaskUploadUrlModel(Uri appendBlobUrl)
    {
        // Null is rejected at construction, so every new instance starts with a URL, though the
        // public setter can still replace it.
        this.AppendBlobUrl = appendBlobUrl ?? throw new ArgumentNullException(nameof(appendBlobUrl));
    }
}
