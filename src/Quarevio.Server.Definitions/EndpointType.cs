namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Starts at 1, so 0 is not a valid endpoint type.
    /// </summary>
    public enum EndpointType
    {   
        /// <summary>
        /// Regular client endpoint.
        /// </summary>
        Client = 1,

        /// <summary>
        /// Special agent endpoint which only handles some of policy rules. Needed for special network layer.
        /// </summary>
        Agent = 2
    }
}
