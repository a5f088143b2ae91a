/*
 * Supplies i18next translation trees built from every registered IResxJsonFile. For a given
 * language each file's JSON text is read, falling back to en-US, and the top-level properties of
 * all files are merged into one object. That object is flattened into dotted keys and added to a
 * hierarchical tree builder. Each value is added a second time under its lower-cased key, which
 * StringLocalizerExtensions looks up.
 */
using I18Next.Net.Backends;
using I18Next.Net.TranslationTrees;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace Quarevio.Core.Localization;

public class MergedJsonFilesBackend : ITranslationBackend
{
    private readonly IEnumerable<IResxJsonFile> _resxJsonFiles;

    public MergedJsonFilesBackend(IEnumerable<IResxJsonFile> resxJsonFiles)
    {
        _resxJsonFiles = resxJsonFiles;
    }

    /// <summary>
    /// A file with neither the language nor en-US throws; JObject.Add throws ArgumentException when
    /// two files define the same top-level key, so top-level keys must be unique across files.
    /// </summary>
    public async Task<ITranslationTree> LoadNamespaceAsync(string language, string @namespace)
    {
        JObject parsedJson = new();
        foreach (IResxJsonFile item in _resxJsonFiles)
        {
            string jsonText = item.GetJsonFile(language) ?? item.GetJsonFile("en-US");
            if (jsonText == null)
            {
                throw new InvalidOperationException("No resx file found, prefix " + item.FileNamePrefix);
            }
            JObject json;
            using (StringReader reader = new(jsonText))
            {
                using (JsonTextReader textReader = new(reader))
                {
                    // The cast requires each file's root to be a JSON object; an array root throws
                    // InvalidCastException.
                    json = (JObject)await JToken.ReadFromAsync(textReader);
                }
            }
            foreach (KeyValuePair<string, JToken?> property in json)
            {
                parsedJson.Add(property.Key, property.Value);
            }
        }
        var builder = new GenericTranslationTreeBuilderFactory<HierarchicalTranslationTreeBuilder>().Create();
        PopulateTreeBuilder(string.Empty, parsedJson, builder);
        return builder.Build();
    }

    /// <summary>
    /// Example: {"Report":{"Title":"X"}} adds "Report.Title" and "report.title", both with "X".
    /// Array values match neither case and are skipped, and values must not be JSON null.
    /// </summary>
    static void PopulateTreeBuilder(string path, JObject node, ITranslationTreeBuilder builder)
    {
        // The dot is added only below the root, so top-level keys get no leading dot.
        if (path.Length > 0)
        {
            path += ".";
        }
        foreach (KeyValuePair<string, JToken?> keyValuePair in node)
        {
            var key = path + keyValuePair.Key;
            switch (keyValuePair.Value)
            {
                case JObject obj:
                    PopulateTreeBuilder(key, obj, builder);
                    break;
                case JValue value:
                    builder.AddTranslation(key, value.Value!.ToString()!);
                    var lowerKey = key.ToLowerInvariant();
                    if (lowerKey != key)
                    {
                        builder.AddTranslation(lowerKey, value.Value!.ToString()!);
                    }
                    break;
            }
        }
    }
}
