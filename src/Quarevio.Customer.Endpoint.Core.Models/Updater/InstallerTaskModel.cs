/*
 * Installer task for an endpoint: a task id, its component steps, switches for logging, reboot,
 * cleanup and reinstall, and a behaviour mode.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class InstallerTaskModel
{
    public long TaskId { get; set; }
    
    public IEnumerable<ComponentTaskModel> Tasks { get; set; }

    public bool IsLogging { get; set; }

    public bool IsReboot { get; set; }

    public bool IsCleanup { get; set; }

    public InstallerTaskBehaviour Behaviour { get; set; }

    public bool IsReinstall { get; set; }
}
