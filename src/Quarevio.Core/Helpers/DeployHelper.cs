/*
 * Holds the fixed folder, file and application names used when deploying and updating the product,
 * plus the IIS web root read from the registry. Most members are plain constant strings.
 * ApiDownloadFilesFolder and DatabaseFiles read other properties of this class, and static
 * initializers run in text order, so the properties they read must stay declared above them.
 */
using Microsoft.Win32;
using Quarevio.Utility.Windows.Registry;
using System;
using System.Collections.Generic;
using System.IO;

namespace Quarevio.Core.Helpers;

public static class DeployHelper
{
    /// <summary>
    /// Reads PathWWWRoot from the local machine IIS key, passing the usual inetpub path, with
    /// %SystemDrive% left unexpanded, as the default; the "as string" cast yields null for a stored
    /// value that is not a string.
    /// </summary>
    public static string? GetWWWRoot()
    {
        return RegistryExtensions
            .GetValue(RegistryHive.LocalMachine, @"Software\Microsoft\InetStp", "PathWWWRoot", @"%SystemDrive%\inetpub\wwwroot") as string;
    }
    /// <summary>
    /// Machine-wide data folder under CommonApplicationData; ApiDownloadFilesFolder is built inside
    /// it.
    /// </summary>
    public static string QuarevioAppDataFolder { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
        "OneConsole");

    public static string OneConsoleFolder { get; } = "quarevio";

    public static string DacpacFile { get; } = "DATABASE.DACPAC";
    public static string DacpacPublishProfile { get; } = "Database.publish.xml";

    /// <summary>
    /// Starts and ends with a backslash; on Windows Path.Combine treats a leading backslash as
    /// rooted and drops whatever comes before it, so this value has to be joined by plain
    /// concatenation.
    /// </summary>
    public static string FrontendConfigurationDirectory { get; } = @"\assets\config\";
    public static string FrontendConfigurationFile { get; } = "variables.json";

    public static string OutputFolder { get; } = "Artifacts";

    public static string ApiFolder { get; } = "Api";
    public static string ApiDownloadFilesFolder { get; } = Path.Combine(QuarevioAppDataFolder, "ApiFiles");

    public static string InstallersFolder { get; } = "Installers";
    public static string DbDeploymentFolder { get; } = "DatabaseDeployment";
    public static string AuthFolder { get; } = "Auth";
    public static string FrontendFolder { get; } = "Frontend";
    public static string ServiceFolder { get; } = "Quarevio.Service";
    public static string ServiceFolderDatabase { get; } = "Database";

    public static string BackupFolder { get; } = "BackupUpdate";

    public static string ConnectionStringFile { get; } = "Configuration.xml";

    public static string AppNameAuth { get; } = "QuarevioAuth";
    public static string IISAppNameAuth { get; } = "Auth";

    public static string AppNameApi { get; } = "QuarevioApi";
    public static string IISAppNameApi { get; } = "OneConsoleApi";

    /// <summary>
    /// The dacpac and dll files that make up the database deployment; the first entry reuses
    /// DacpacFile, which is why that property must be initialized first.
    /// </summary>
    public static IEnumerable<string> DatabaseFiles { get; } = new string[]
    {
        DacpacFile,
        "Database.dll",
        "MASTER.DACPAC",
        "Quarevio.Database.SqlDatabase.dll",
        "QUAREVIO.DATABASE.SQLDATABASE.DACPAC",
        "Quarevio.Categorization.Database.SqlDatabase.dll",
        "QUAREVIO.CATEGORIZATION.DATABASE.SQLDATABASE.DACPAC"
    };
}
