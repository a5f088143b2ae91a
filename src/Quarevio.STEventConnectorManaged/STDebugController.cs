/*
 * Owns one native debug-controller handle: the constructor creates it, CopyDatabase passes it with
 * a destination file and start time to the native copy and returns that integer status, and Delete
 * frees it.
 */
using Quarevio.Utility;

namespace Quarevio.STEventConnectorManaged
{
    public class STDebugController
    {
        private nint _controller;

        public STDebugController()
        {
            this._controller = STEventConnector_managed_wrapper.CSTDebugController_new();
        }

        public int CopyDatabase(string fileTo, ulong dateTimeFrom)
        {
            return STEventConnector_managed_wrapper.CSTDebugController_CopyDatabase(this._controller, fileTo, dateTimeFrom);
        }

        public void Delete()
        {
            STEventConnector_managed_wrapper.CSTDebugController_delete(this._controller);
        }
    }
}
