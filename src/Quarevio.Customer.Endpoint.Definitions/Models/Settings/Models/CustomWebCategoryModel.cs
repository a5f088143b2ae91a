/*
 * Maps a domain to a numeric category ID, and both values are set once through the constructor.
 */
using Newtonsoft.Json;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models
{
    public class CustomWebCategoryModel
    {
        public string? Domain { get; set; }

        public long CategoryId { get; set; }

        /// <summary>
        /// Both Newtonsoft and System.Text.Json are marked, so either library deserializes through
        /// this constructor, filling domain and categoryId by parameter name.
        /// </summary>
        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public CustomWebCategoryModel(string domain, long categoryId)
        {
            Domain = domain;
            CategoryId = categoryId;
        }
    }
}
