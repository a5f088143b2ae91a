/*
 * Contract that returns a string per language, with a file-name prefix.
 */
namespace Quarevio.Core.Localization
{
    public interface IResxJsonFile
    {
        string FileNamePrefix { get; }
        string GetJsonFile(string language);
    }
}
