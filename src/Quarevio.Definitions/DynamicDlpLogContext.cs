/*
 * Data carriers for dynamic DLP logging: a log context pairs a mode with a list of exceed entries,
 * each a get-only triple of rule id, category SID and exceed count set once by its constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quarevio.Definitions
{
    /// <summary>
    /// Strict is 0, so it is the default mode.
    /// </summary>
    public enum DynamicDlpMode
    {
        [EnumMember(Value = "strict")]
        Strict = 0,

        [EnumMember(Value = "lenient")]
        Lenient
    }

    public class DynamicDlpLogExceedContext
    {
        public long RuleId { get; }

        public Guid CategorySid { get; }

        public int ExceedCount { get; }

        public DynamicDlpLogExceedContext(long ruleId, Guid categorySid, int exceedCount)
        {
            RuleId = ruleId;
            CategorySid = categorySid;
            ExceedCount = exceedCount;
        }
    }

    public class DynamicDlpLogContext
    {
        /// <summary>
        /// The constructor replaces this empty initializer with its argument, so the property holds
        /// the caller's own list reference, null included.
        /// </summary>
        public List<DynamicDlpLogExceedContext> ExceedContexts { get; set; } = new List<DynamicDlpLogExceedContext>();

        public DynamicDlpMode Mode { get; }

        public DynamicDlpLogContext(List<DynamicDlpLogExceedContext> dynamicDlpLogExceedContexts, DynamicDlpMode mode)
        {
            ExceedContexts = dynamicDlpLogExceedContexts;
            Mode = mode;
        }
    }
}
