/*
 * Maps a content timeframe to its localized label, resolving the localization service from the
 * container on each call.
 */
using System;
using JalvoFen.Interfaces;
using Autofac;
using JalvoFen.IOC;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class TALDATRAViewModelHelper
    {
        public static string LocalizeContentTimeFrame(TimeframeType timeframe)
        {
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();

            // Most values use a resource key of the same name. The exceptions are NotSet, which
            // uses "Custom", and Custom, which uses "CustomTimeframe", so these two can show
            // different labels.
            switch (timeframe)
            {
                case TimeframeType.Last30Days:
                    return localizationService.Localize("Last30Days");
                case TimeframeType.Last3Days:
                    return localizationService.Localize("Last3Days");
                case TimeframeType.Last7Days:
                    return localizationService.Localize("Last7Days");
                case TimeframeType.Last12Hours:
                    return localizationService.Localize("Last12Hours");
                case TimeframeType.LastHour:
                    return localizationService.Localize("LastHour");
                case TimeframeType.LastMonth:
                    return localizationService.Localize("LastMonth");
                case TimeframeType.LastWeek:
                    return localizationService.Localize("LastWeek");
                case TimeframeType.NotSet:
                    return localizationService.Localize("Custom");
                case TimeframeType.ThisMonth:
                    return localizationService.Localize("ThisMonth");
                case TimeframeType.ThisWeek:
                    return localizationService.Localize("ThisWeek");
                case TimeframeType.Today:
                    return localizationService.Localize("Today");
                case TimeframeType.Yesterday:
                    return localizationService.Localize("Yesterday");
                case TimeframeType.Custom:
                    return localizationService.Localize("CustomTimeframe");
                // A value outside the listed cases, such as an enum member added later, yields an
                // empty string instead of throwing.
                default:
                    return String.Empty;
            }
        }
    }
}
