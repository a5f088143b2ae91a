namespace Quarevio.Utility.Definitions
{
    public static class DlpActionConverter
    {
        /// <summary>
        /// Converts dlp action from SGDB storing and C#/C++ interop.
        /// </summary>
        public static DlpAction FromDbValue(int value) => value switch {
            0 => DlpAction.NotSet,
            1 => DlpAction.Allow,
            2 => DlpAction.Log,
            3 => DlpAction.Notify,
            4 => DlpAction.Crypt,
            5 => DlpAction.Deny,
            6 => DlpAction.ReadOnly,
            7 => DlpAction.DenyOrOverride,
            _ => DlpAction.NotSet
        };

        /// <summary>
        /// Converts dlp action to SGDB storing and C#/C++ interop.
        /// </summary>
        public static int ToDbValue(DlpAction action) => action switch {
            DlpAction.NotSet => 0,
            DlpAction.Allow => 1,
            DlpAction.Log => 2,
            DlpAction.Notify => 3,
            DlpAction.Crypt => 4,
            DlpAction.Deny => 5,
            DlpAction.ReadOnly => 6,
            DlpAction.DenyOrOverride => 7,
            _ => -1
        };
    }
}
