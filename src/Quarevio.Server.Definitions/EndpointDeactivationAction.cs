namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// HardDeactivate is a stronger form of Deactivate; 0 means active.
    /// </summary>
    public enum EndpointDeactivationAction
    {
        Activate = 0,
        Deactivate = 1,
        HardDeactivate = 2,

        // The names the endpoint settings models use.
        Continue = Activate,
        Stop = Deactivate
    }
}
