namespace Quarevio.Customer.Database.Core.Enums
{
    public enum PolicyMode
    {
        /// <summary>
        /// Implicit values 0–4, so reordering members changes stored numbers; Block is the default.
        /// </summary>
        Block,
        Notify,
        LogOnly,
        Disabled,
        Override
    }
}
