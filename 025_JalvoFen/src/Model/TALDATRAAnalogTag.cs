/*
 * Builds an analog tag from tag information, stores its time-stamped values and derives a
 * formatted last value for display. The constructor copies the tag's identity, display and unit
 * settings. AddValues then replaces the value list, and UpdateLastValue reads its final entry
 * through the number formatter service.
 */
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JalvoFen.Model
{
    public class TALDATRAAnalogTag : TALDATRATag
    {
        /// <summary>
        /// Set by the constructor and used only to format the last value.
        /// </summary>
        private INumberFormatterService numberFormatterService;

        public Collection<TALDATRATagValue> Values { get; set; } = new Collection<TALDATRATagValue>();

        public List<Zone> Zones { get; set; } = new List<Zone>();

        public TALDATRAAnalogTag(TALDATRATagInformation taldatraTagInformation, INumberFormatterService numberFormatterService)
        {
            TagType = taldatraTagInformation.TagType;
            ShortDisplayName = taldatraTagInformation.Name;
            // A null or empty color falls back to the fixed default "#03A9F4".
            Color = !string.IsNullOrEmpty(taldatraTagInformation.Color) ? taldatraTagInformation.Color : "#03A9F4";
            ColorIndex = taldatraTagInformation.ColorIndex;
            Fqn = taldatraTagInformation.Fqn;
            Alias = taldatraTagInformation.Alias;
            // Information shows the same Fqn as the tag itself.
            Information = taldatraTagInformation.Fqn;
            this.numberFormatterService = numberFormatterService;

            Zones = taldatraTagInformation.Zones;
            InterpolationType = taldatraTagInformation.InterpolationType;
            GeoLocation = taldatraTagInformation.GeoLocation;
            Location = taldatraTagInformation.Location;
            EngUnit = taldatraTagInformation.EngUnit;
            Order = taldatraTagInformation.Order;
            IsSelected = taldatraTagInformation.IsSelected;

            IsExpression = taldatraTagInformation.IsExpression;
            ExpressionAlias = taldatraTagInformation.ExpressionAlias;
        }

        public InterpolationType InterpolationType { get; set; }

        public void AddValues(TagValues analogData)
        {
            // Clearing first means each call replaces the earlier values, and a null argument
            // leaves the list empty.
            Values.Clear();

            if (analogData != null)
            {
                foreach (var value in analogData.Values)
                {
                    // A missing reading becomes NaN, so it still takes a slot in the list, and a
                    // missing timestamp stays null.
                    Values.Add(new TALDATRATagValue
                    {
                        Value = value.Value ?? Double.NaN,
                        TimeStamp = value.Datetime ?? default(DateTime?)
                    });
                }
            }
        }

        /// <summary>
        /// Null Values leaves LastValue unchanged, while no values or a NaN last value shows "-".
        /// Only the final entry counts: values 3.2 then NaN display "-", not 3.2.
        /// </summary>
        public override void UpdateLastValue()
        {
            if (Values == null)
            {
                return;
            }

            if (Values.Count == 0)
            {
                LastValue = "-";
                return;
            }

            var nativeDouble = Values.Last().Value;
            if (double.IsNaN(nativeDouble))
            {
                LastValue = "-";
            }
            else
            {
                LastValue = numberFormatterService.FormatNumber(nativeDouble);
            }
        }
    }
}
