/*
 * Base for classes that expose JSON translation text stored as strings in a ResourceManager,
 * looked up by prefix and language.
 */
using System.Resources;

namespace Quarevio.Core.Localization;

public abstract class ResxJsonFile : IResxJsonFile
{
    private readonly ResourceManager _resourceManager;
    public string FileNamePrefix { get; }

    protected ResxJsonFile(ResourceManager resourceManager, string fileNamePrefix)
    {
        _resourceManager = resourceManager;
        FileNamePrefix = fileNamePrefix;
    }

    public string? GetJsonFile(string language)
    {
        // Prefix "Common" and "en-US" look up "Common_en_US"; a missing resource gives null, which
        // MergedJsonFilesBackend then covers with en-US.
        return _resourceManager.GetString(FileNamePrefix + "_" + language.Replace("-", "_"));
    }
}
