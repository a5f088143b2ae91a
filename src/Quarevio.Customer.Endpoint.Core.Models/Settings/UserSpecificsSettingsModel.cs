/*
 * Holds dynamic DLP settings: a default threshold, strict and lenient multiplier lists, and
 * per-user entries. Each per-user entry has a mode, optional JSON settings and an optional
 * privileged-access end. The constructor replaces the empty UserSettingsModels default with the
 * list it receives.
 */
using System;
using System.Collections.Generic;
using Quarevio.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class UserSpecificsSettingsModel
    {
        public int DefaultThreshold { get; set; }

        public List<DynamicDlpUserSettingModel> UserSettingsModels { get; set; } = new();
        /// <summary>
        /// StrictMultiplicators and LenientMultiplicators have no default, so they hold whatever
        /// the constructor receives, including null.
        /// </summary>
        public List<double> StrictMultiplicators { get; set; }
        public List<double> LenientMultiplicators { get; set; }

        public UserSpecificsSettingsModel(int defaultThreshold, List<double> strictMultiplicators, List<double> lenientMultiplicators, List<DynamicDlpUserSettingModel> userSettingsModels)
        {
            DefaultThreshold = defaultThreshold;
            UserSettingsModels = userSettingsModels;
            StrictMultiplicators = strictMultiplicators;
            LenientMultiplicators = lenientMultiplicators;
        }
    }

    public class DynamicDlpUserSettingModel
    {
        public long UserId { get; set; }
        public string? JsonSettings { get; set; }
        public DynamicDlpMode Mode { get; set; }
        /// <summary>
        /// A null PrivilegedAccessEnd leaves no end time set.
        /// </summary>
        public DateTimeOffset? PrivilegedAccessEnd { get; set; }

        public DynamicDlpUserSettingModel(long userId, string? jsonSettings, DynamicDlpMode mode, DateTimeOffset? privilegedAccessEnd)
        {
            UserId = userId;
            JsonSettings = jsonSettings;
            Mode = mode;
            PrivilegedAccessEnd = privilegedAccessEnd;
        }
    }
}
