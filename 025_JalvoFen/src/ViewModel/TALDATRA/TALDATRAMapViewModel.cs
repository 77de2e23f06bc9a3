/*
 * Supplies the data for a map of tags that carry a geographic location, packed as one JSON string
 * for the map view to read. GetMapDataJson gathers localized labels, the user's position, the
 * content's date range, per-tag metadata and per-tag time series. It serializes each part to JSON
 * on its own and then serializes the wrapper, so the wrapper's fields hold JSON text. The user's
 * position is fetched separately through UpdateUserGeoLocationAsync and is included only once that
 * call has produced one. Tag selection can be toggled from the map by Fqn.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using Xamarin.Essentials;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class TALDATRAMapViewModel : SelectionDisplayViewModel
    {
        IAnalytics analyticsService;
        Location userGeoPosition;
        bool userGeoPositionAvailable;

        /// <summary>
        /// Re-evaluated on each access. Metadata and values both enumerate it, so their arrays list
        /// the same tags in the same order as long as Tags does not change in between.
        /// </summary>
        public IEnumerable<TALDATRATagViewModel> TagsWithGeoLocation => Tags.Where((t) => (!String.IsNullOrEmpty(t.GeoLocation)));

        public bool UserGeoPositionAvailable
        {
            get { return userGeoPositionAvailable; }
            set
            {
                userGeoPositionAvailable = value;
                this.RaisePropertyChangedEvent("UserGeoPositionAvailable");
            }
        }

        /// <summary>
        /// Sets UserGeoPositionAvailable once the lookup ends, even when it returned null; in that
        /// case GetMapDataJson sends an empty UserGeoLocation.
        /// </summary>
        public async Task UpdateUserGeoLocationAsync()
        {
           userGeoPosition = await GetCurrentPosition();
           UserGeoPositionAvailable = true;
        }

        /// <summary>
        /// One point of a tag's series: DateTime is a round-trip ("o") timestamp, Value is set for
        /// analog tags (null where the sample is NaN), and Text is set for string tags.
        /// </summary>
        class ProcessValue
        {
            public string DateTime { get; set; }
            public double? Value { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// The properties hold text that is already JSON, except MapLayer, which is copied as
        /// given, so the serialized object nests JSON inside strings.
        /// </summary>
        class MapData
        {
            public string LocalizedText { get; set; }
            public string UserGeoLocation { get; set; }
            public string DateRange { get; set; }
            public string Tags { get; set; }
            public string MapLayer { get; set; }
            public string ProcessValues { get; set;}
        }

        public string GetMapDataJson()
        {
            string userGeoLocation = String.Empty;
            if (this.userGeoPosition != null)
            {
                // Built by hand with the invariant culture so the decimal separator is a point
                // whatever the device locale, giving for example {"Longitude": 8.5, "Latitude":
                // 47.25 }.
                userGeoLocation = "{\"Longitude\": " + this.userGeoPosition.Longitude.ToString(CultureInfo.InvariantCulture)
                                                      + ", \"Latitude\": " + this.userGeoPosition.Latitude.ToString(CultureInfo.InvariantCulture)
                                                      + " }";
            }  
 
            // The map layer comes from the currently selected report and is passed through
            // unchanged.
            var selectedReportInformation = IOCManager.Container.Resolve<ICurrentlySelectedService>().Report;                                    
            // Serializes as an array of {"Key": ..., "Value": ...} objects that pair the keys the
            // map reads with localized strings.
            var localizedText = new[]
            {
                new { Key = "MapLayerTitle", Value = LocalizationService.Localize("MapType") },
                new { Key = "SatelliteLayerTitle", Value = LocalizationService.Localize("Satellite") },
                new { Key = "RoadLayerTitle", Value = LocalizationService.Localize("Road") },
                new { Key = "MapChangeText", Value = LocalizationService.Localize("MapChangeText") },
                new { Key = "MapChangesText", Value = LocalizationService.Localize("MapChangesText") },
                new { Key = "MapNoChangeText", Value = LocalizationService.Localize("MapNoChangeText") }
            };
            
            var data = new MapData { LocalizedText = JsonConvert.SerializeObject(localizedText), 
                                     UserGeoLocation = userGeoLocation,
                                     DateRange = GetDateRangeJson(),
                                     ProcessValues = GetTagValuesJson(),
                                     MapLayer = selectedReportInformation.MapLayer,
                                     Tags = GetTagsMetadataJson() 
                                   };
            // ReferenceLoopHandling.Ignore skips a property that would point back into an object
            // already being written, instead of throwing.
            var content = JsonConvert.SerializeObject(data, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            });
            return content;
        }


        /// <summary>
        /// Unknown names are ignored; if several tags share an Fqn, only the first match is
        /// toggled.
        /// </summary>
        public void ToggleTagSelection(string tagFqn)
        {
            var tag = Tags.FirstOrDefault(t => t.TagModel.Fqn == tagFqn);
            if (tag != null)
            {
                this.ToggleSelection(tag);
            }
        }
        

        /// <summary>
        /// Replaced on each location request; the finalizer below cancels the latest one.
        /// </summary>
        CancellationTokenSource cts;
       
        public TALDATRAMapViewModel(ILocalizationService localizationService, IAlertService alertService, IAnalytics analyticsService, IWWOSelectionService selectionService, TALDATRADataService taldatraDataService)
            : base(localizationService, alertService, analyticsService, selectionService, taldatraDataService)
        {
            this.analyticsService = analyticsService;
        }
        
        /// <summary>
        /// Asks the platform for a medium-accuracy position with a 10-second timeout. Returns null
        /// when no position is found or the request throws, and logs the exception in the second
        /// case.
        /// </summary>
        async Task<Location> GetCurrentPosition()
        {
            Location location = null;
            try
            {
                var request = new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10));
                cts = new CancellationTokenSource();
                location = await Xamarin.Essentials.Geolocation.GetLocationAsync(request, cts.Token);

                if (location != null)
                {
                    return location;
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException("Unable to get location: " + ex);
            }

            return null;
        }

        /// <summary>
        /// Cancels the token of the most recent location request when the view model is finalized,
        /// unless it was already cancelled.
        /// </summary>
        ~TALDATRAMapViewModel()
        {
            if (cts != null && !cts.IsCancellationRequested)
                cts.Cancel();
        }


        /// <summary>
        /// interpolation is null for non-analog tags because of the null-conditional cast, and
        /// isSelected carries the current selection to the map.
        /// </summary>
        string GetTagsMetadataJson()
        {
            return JsonConvert.SerializeObject(this.TagsWithGeoLocation.Select(t => new
            {
                name = t.TagModel.Fqn,
                color = t.TagModel.Color,
                interpolation = (t.TagModel as TALDATRAAnalogTag)?.InterpolationType.ToString(),
                type = t.TagModel.TagType.ToString(),
                geoLocation = t.GeoLocation,
                isSelected = t.IsSelected,
                displayName = t.ShortDisplayName
            }));
        }

        /// <summary>
        /// Pairs each geolocated tag's Fqn with its series; processValues is null for tags that are
        /// neither analog nor string.
        /// </summary>
        string GetTagValuesJson()
        {
            return JsonConvert.SerializeObject(this.TagsWithGeoLocation.Select(t => new
            {
                tagname = t.TagModel.Fqn,
                processValues = this.GetProcessValuesForTag(t.TagModel)
            }), 
            new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
        }

        /// <summary>
        /// Returns a two-element array [start, end] in round-trip format; either entry is null when
        /// that time is unset.
        /// </summary>
        string GetDateRangeJson()
        {
            var dates = new string[] { TALDATRADataService.CurrentContentDetails.StartTime?.ToString("o", CultureInfo.InvariantCulture), 
                                       TALDATRADataService.CurrentContentDetails.EndTime?.ToString("o", CultureInfo.InvariantCulture) };
            return JsonConvert.SerializeObject(dates);
        }

        /// <summary>
        /// Chooses the series builder by the tag's runtime type.
        /// </summary>
        IEnumerable<ProcessValue> GetProcessValuesForTag(TALDATRATag tag)
        {
            if (tag is TALDATRAAnalogTag analogTag)
            {
                return GetProcessValuesForAnalogTag(analogTag);
            }

            if (tag is TALDATRAStringTag stringTag)
            {
                return this.GetProcessValuesForStringTag(stringTag);
            }

            return null;
        }

        /// <summary>
        /// NaN samples become null values. If anything throws, the exception is logged and the
        /// points collected so far are returned, so a tag can come back with a partial series.
        /// </summary>
        IEnumerable<ProcessValue> GetProcessValuesForAnalogTag(TALDATRAAnalogTag analogTag)
        {
            var processValues = new List<ProcessValue>();
            try
            {
                var timestamps = TALDATRADataService.CurrentContentDetails.Timestamps.ToArray();
                for (var i = 0; i < analogTag.Values.Count; i++)
                {
                    double? value = null;
                    if (!double.IsNaN(analogTag.Values[i].Value))
                        value = analogTag.Values[i].Value;
                    
                    var processValue = new ProcessValue
                    {
                        DateTime = analogTag.Values[i].TimeStamp.Value.ToString("o", CultureInfo.InvariantCulture),
                        Value = value
                    };
                    processValues.Add(processValue);
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException("TALDATRAMapViewModel.GetProcessValuesForAnalogTag:Exception:'" + ex.ToString() + "'");
            }
            return processValues;

        }

        /// <summary>
        /// Each state transition becomes a point with its start time and state text; after an
        /// exception is logged, the points collected so far are returned.
        /// </summary>
        IEnumerable<ProcessValue> GetProcessValuesForStringTag(TALDATRAStringTag stringTag)
        {
            var processValues = new List<ProcessValue>();
            try
            {
                for (int i = 0; i < stringTag.StateTransitionsSeries.Transitions.Count; i++)
                {
                    var processValue = new ProcessValue
                    {
                        DateTime =
                            stringTag.StateTransitionsSeries.Transitions.ElementAt(i).TransitionStart.ToString(
                                "o", CultureInfo.InvariantCulture), 
                                Text = stringTag.StateTransitionsSeries.Transitions.ElementAt(i).State
                    };
                    processValues.Add(processValue);
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException("TALDATRAMapViewModel.GetProcessValuesForAnalogTag:Exception:'" + ex.ToString() + "'");
            }
            return processValues;
        }
    }
}
