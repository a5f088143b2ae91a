namespace Quarevio.Customer.Database.Core.Enums {

    /// <summary>
    /// Types of agent task results.
    /// </summary>
    public enum AgentTaskResultType {
        
        /// <summary>
        /// Unknown type of the result.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The result is a file.
        /// </summary>
        File = 1,

        /// <summary>
        /// The result is a text.
        /// </summary>
        Text = 2

    }
}
