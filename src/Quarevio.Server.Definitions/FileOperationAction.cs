namespace Quarevio.Server.Definitions
{
    public enum FileOperationAction
    {
        // Items are sorted by priority, most important are last
        // With no priority (!T_EB_ACTION_INFO): do_nothing, do_nothing_test, do_nothing_notify
        // With hide priority (T_EB_ACTION_DENY): hide_error_block, hide_error_block_test, hide_error_block_notify, symlink
        // With very high priority (T_EB_ACTION_BACKDOOR): set_file_system_error, delete_file_rename_add_suffix

        NotSet = 0, // T_EB_ACTION_UNKNOWN

        /// <summary>
        /// Values match the endpoint action constants and grow with priority, so a higher value
        /// wins when actions are combined.
        /// </summary>
        Allow = 1, // T_EB_ACTION_ALLOW

        Test = 2, // T_EB_ACTION_ALLOW_TEST

        Notify = 3, // T_EB_ACTION_ALLOW_NOTIFY

        Deny = 4, // T_EB_ACTION_DENY

        Crypt = 5, // T_EB_ACTION_CRYPT

        /// <summary>
        /// Override is the highest value and therefore the top-priority action.
        /// </summary>
        Override = 6 // T_EB_ACTION_BACKDOOR
    }
}
