/*
 * Maps string keys to LogState values; the parameterless constructor starts with an empty
 * dictionary, and the other stores the given dictionary as is.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LogStates
    {
        public Dictionary<string, LogState> States { get; set; }

        public LogStates()
        {
            States = new Dictionary<string, LogState>();
        }

        public LogStates(Dictionary<string, LogState> states)
        {
            States = states;
        }
    }
}
