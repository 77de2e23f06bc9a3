/*
 * Groups alarm set and clear events into one Alarm per alarm id; set and clear times and the tag
 * name are then read from the paired events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoFen.ServerSchema;

namespace JalvoFen.Model
{
	public class Alarm
	{
		public string AlarmId { get; set; }
		public DateTime? SetTime => SetEvent?.Time;
		public DateTime? ClearTime => ClearEvent?.Time;
		public string Condition { get; set; }
		public int Severity { get; set; }
		public Event SetEvent { get; set; }
		public Event ClearEvent { get; set; }
		public string TagDisplayName => SetEvent?.TagDisplayName ?? ClearEvent?.TagDisplayName;

		public static List<Alarm> BuildAlarmsFromEvents(List<Event> events)
		{
			try {
				var alarms = new List<Alarm>();
				// Other event types are dropped, and groups whose id is null or empty are skipped
				// below.
				foreach (var eventGroup in events.Where(e => e.Type == EventType.AlarmSet || e.Type == EventType.AlarmClear).GroupBy(alarmEvents => alarmEvents.AlarmId)) {
					if (!string.IsNullOrEmpty(eventGroup.Key)) {
						// Condition and severity come from the group's first event.
						var first = eventGroup.First();
						var alarmLog = new Alarm 
						{
							AlarmId = first.AlarmId,
							Condition = first.AlarmCondition,
							Severity = first.Severity
						};

						// A later event of the same type overwrites an earlier one: Set t1, Clear
						// t2, Set t3 leaves Set t3 and Clear t2.
						foreach (var evt in eventGroup) {
							switch (evt.Type) {
								case EventType.AlarmSet:
									alarmLog.SetEvent = evt;
									break;
								case EventType.AlarmClear:
									alarmLog.ClearEvent = evt;
									break;
							}
						}

						alarms.Add(alarmLog);
					}
				}

				return alarms;
			}
			catch (Exception e) {
				// Any failure, a null list included, is rethrown wrapped in SGException.
				throw new SGException("Alarm.BuildAlarmsFromEvents: Unexpected error occurred when building alarms from events", e);
			}
		}

		/// <summary>
		/// Severity 1 to 4 maps to a hex color string; any other value gives null.
		/// </summary>
		public string GetColorCode()
		{
			switch (Severity) {
				case 1: 
				return "#FF3439";
				case 2: 
				    return "#FFEA00";
				case 3: 
				    return "#11CFFF";
				case 4: 
				    return "#FF00D6";
			}

			return null;
		}
	}
}
