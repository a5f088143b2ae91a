/*
 * Debug logger that passes an entry on to the base STDebugLogger only when LevelPassed accepts its
 * level.
 */
using Quarevio.Definitions.Logging;
using Quarevio.STEventConnectorManaged;

namespace Quarevio.Customer.Endpoint.Connector.Core.Logger;

public class STSaasDebugLogger : STDebugLogger
{
    public STSaasDebugLogger(DebugModule module) : base(module)
    {
    }

    public override void Log(LogLevel level, DebugModule module, string text, Exception? exception, long duration, string file, string member,
        int line)
    {
        // Failing entries are dropped and never reach the base Log.
        if (LevelPassed(level))
        {
            base.Log(level, module, text, exception, duration, file, member, line);
        }
    }
}
