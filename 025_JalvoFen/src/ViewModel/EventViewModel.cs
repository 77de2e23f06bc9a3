/*
 * Turns a server event or alarm into display data for a chart overlay: a tag name, a headline
 * value, a timestamp and an ordered list of name/value rows. One of the two Initialize overloads
 * fills these. Each overload builds its rows with localized labels and formats times through the
 * date formatter. Value and limit strings go through FormatValueIfNumeric, so numbers get locale
 * formatting while text stays as is. Rows are only ever appended, so a second Initialize call adds
 * its rows after those of the first.
 */
using GalaSoft.MvvmLight.Views;
using Humanizer;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace JalvoFen.ViewModel
{
  public class EventViewModel : BaseViewModel, IChartOverlayViewModel
  {
    private ILocalizationService localizationService;
    private IDateFormatterService dateFormatterService;
    private INumberFormatterService numberFormatterService;

    /// <summary>
    /// One row of the details list. A row with IsDivider set carries no text and marks a break, and
    /// a row with no Name holds free text such as the event comment. AlarmSeverity is set only on
    /// the row that names the event or alarm type.
    /// </summary>
    public class EventDetail
    {
      public string Name { get; set; }
      public string Value { get; set; }
      public bool IsDivider { get; set; }
      public int? AlarmSeverity { get; set; }
    }

    /// <summary>
    /// Filled in display order by Initialize and never cleared in this class.
    /// </summary>
    public List<EventDetail> EventDetails { get; set; } = new List<EventDetail>();

    public EventViewModel(ILocalizationService localizationService, IDateFormatterService dateFormatterService, INumberFormatterService numberFormatterService)
    {
      this.localizationService = localizationService;
      this.dateFormatterService = dateFormatterService;
      this.numberFormatterService = numberFormatterService;
    }

    public string TagDisplayName { get; private set; }
    public string Value { get; private set; }
    public DateTime Timestamp { get; private set; }

    /// <summary>
    /// The first row is always the event type, and the rows after it depend on the type, in a fixed
    /// order. Types that GetEventTypeText does not map get only that first row, and its value is
    /// null.
    /// </summary>
    public void Initialize(Event eventInfo)
    {
      Timestamp = eventInfo.Time;
      Value = GetEventTypeText(eventInfo.Type);
      TagDisplayName = eventInfo.TagDisplayName;

      EventDetails.Add(new EventDetail()
      {
        Name = localizationService.Localize("EventType"),
        Value = Value
      });

      switch (eventInfo.Type)
      {
        // All three user-write kinds share the same rows. Only the verified kind adds the
        // verifier's name and account, placed between the user's account and the new value.
        case EventType.UserWrite:
        case EventType.UserWriteVerified:
        case EventType.UserWriteSecured:
          EventDetails.AddRange(new[] {
            new EventDetail()
            {
              Value = eventInfo.Comment
            },
            new EventDetail()
            {
              IsDivider = true
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventUser"),
              Value = eventInfo.Username
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventAccount"),
              Value = eventInfo.UserAccount
            }
          });

          if (eventInfo.Type == EventType.UserWriteVerified)
          {
            EventDetails.Add(new EventDetail()
            {
              Name = localizationService.Localize("EventVerifyingUser"),
              Value = eventInfo.VerifierName
            });

            EventDetails.Add(new EventDetail()
            {
              Name = localizationService.Localize("EventVerifyingAccount"),
              Value = eventInfo.VerifierAccount
            });
          }
          // New and old values pass through FormatValueIfNumeric. For example, "1234.5" is shown
          // by the number formatter, while "Open" is kept verbatim.
          EventDetails.AddRange(new[] {
            new EventDetail()
            {
              Name = localizationService.Localize("EventNewValue"),
              Value = FormatValueIfNumeric(eventInfo.ValueString)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventOldValue"),
              Value = FormatValueIfNumeric(eventInfo.PreviousValueString)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventFromNode"),
              Value = eventInfo.UserNodeName
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventTime"),
              Value = dateFormatterService.GetFormattedDateTime(eventInfo.Time)
            }
          });
          break;

        // Application writes have no user, account or verifier rows. Only the comment, divider,
        // values and time follow the type row.
        case EventType.ApplicationWrite:
          EventDetails.AddRange(new[] {
            new EventDetail()
            {
              Value = eventInfo.Comment
            },
            new EventDetail()
            {
              IsDivider = true
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventNewValue"),
              Value = FormatValueIfNumeric(eventInfo.ValueString)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventOldValue"),
              Value = FormatValueIfNumeric(eventInfo.PreviousValueString)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventTime"),
              Value = dateFormatterService.GetFormattedDateTime(eventInfo.Time)
            }
          });
          break;

        case EventType.AlarmAcknowledged:
          // Index 0 is the type row added at the start of Initialize, so the severity is shown
          // beside the acknowledged event's type.
          EventDetails[0].AlarmSeverity = eventInfo.Severity;

          EventDetails.AddRange(new[] {
            new EventDetail()
            {
              Name = localizationService.Localize("Alarm"),
              Value = eventInfo.AlarmCondition
            },
            new EventDetail()
            {
              Value = eventInfo.Comment
            },
            new EventDetail()
            {
              IsDivider = true
            },
            new EventDetail()
            {
              Name = localizationService.Localize("AlarmUnacknowledgedTime"),
              Value = FormatMilliseconds(eventInfo.AlarmUnAckDurationMs)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("AlarmTime"),
              Value = dateFormatterService.GetFormattedDateTime(eventInfo.AlarmOriginationTime.Value)
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventByUser"),
              Value = eventInfo.Username
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventByAccount"),
              Value = eventInfo.UserAccount
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventFromNode"),
              Value = eventInfo.UserNodeName
            },
            new EventDetail()
            {
              Name = localizationService.Localize("AlarmInAlarm"),
              Value = localizationService.Localize(eventInfo.AlarmInAlarm ? "True" : "False")
            },
            new EventDetail()
            {
              Name = localizationService.Localize("EventTime"),
              Value = dateFormatterService.GetFormattedDateTime(eventInfo.Time)
            }
          });
          break;
      }
    }

    /// <summary>
    /// Timestamp comes from the clear event's origination time when the alarm has cleared,
    /// otherwise from its set time; GetAlarmTimeForDisplay makes the same choice for the displayed
    /// alarm time. The InAlarm row holds the in-alarm duration, which stays empty until a clear
    /// event exists. The limit is read from the set event when there is one, else from the clear
    /// event.
    /// </summary>
    public void Initialize(Alarm alarm)
    {
      var clearEvent = alarm.ClearEvent;
      Timestamp = clearEvent == null ? alarm.SetTime.Value : clearEvent.AlarmOriginationTime.Value;
      Value = alarm.Condition;
      TagDisplayName = alarm.TagDisplayName;

      EventDetails.AddRange(new[] {
        new EventDetail()
        {
          Name = localizationService.Localize("AlarmType"),
          Value = alarm.Condition,
          AlarmSeverity = alarm.Severity
        },
        new EventDetail()
        {
          Name = localizationService.Localize("AlarmInAlarm"),
          Value = GetAlarmDurationForDisplay(alarm)
        },
        new EventDetail()
        {
          Name = localizationService.Localize("AlarmTime"),
          Value = GetAlarmTimeForDisplay(alarm)
        },
        new EventDetail()
        {
          Name = localizationService.Localize("AlarmClearTime"),
          Value = alarm.ClearTime is null ? null : dateFormatterService.GetFormattedDateTime(alarm.ClearTime.Value)
        },
        new EventDetail()
        {
          Name = localizationService.Localize("AlarmLimit"),
          Value = (alarm.SetEvent != null) ? FormatValueIfNumeric(alarm.SetEvent.AlarmLimitString) : FormatValueIfNumeric(alarm.ClearEvent.AlarmLimitString)
        }
      });
    }

    /// <summary>
    /// Returns null while the alarm has no clear event, which leaves the duration row without a
    /// value.
    /// </summary>
    private static string GetAlarmDurationForDisplay(Alarm alarm)
    {
      if (alarm.ClearEvent == null) return null;
      return FormatMilliseconds(alarm.ClearEvent.AlarmDurationMs);
    }

    /// <summary>
    /// Builds a TimeSpan from the milliseconds and lets Humanizer phrase it with a single unit no
    /// larger than weeks. For example, 90000 ms is 1 minute 30 seconds, and with precision 1 it
    /// reads as one minute. Long spans such as 40 days are counted in weeks, not months.
    /// </summary>
    private static string FormatMilliseconds(int milliseconds)
    {
      // Humanizer library to format timespan
      var durationTimespan = new TimeSpan(0, 0, 0, 0, milliseconds);
      return durationTimespan.Humanize(maxUnit: Humanizer.Localisation.TimeUnit.Week, precision: 1);
    }

    /// <summary>
    /// Maps the five listed event types to localized captions; any other value yields null.
    /// </summary>
    private string GetEventTypeText(EventType eventType)
    {
      switch (eventType)
      {
        case EventType.AlarmAcknowledged:
          return localizationService.Localize("EventTypeAcknowledged");
        case EventType.ApplicationWrite:
          return localizationService.Localize("EventTypeApplicationWrite");
        case EventType.UserWrite:
          return localizationService.Localize("EventTypeUserWrite");
        case EventType.UserWriteSecured:
          return localizationService.Localize("EventTypeUserWriteSecured");
        case EventType.UserWriteVerified:
          return localizationService.Localize("EventTypeUserWriteVerified");
      }

      return null;
    }

    private string GetAlarmTimeForDisplay(Alarm alarm)
    {
      if (alarm.ClearEvent != null) return dateFormatterService.GetFormattedDateTime(alarm.ClearEvent.AlarmOriginationTime.Value);
      return dateFormatterService.GetFormattedDateTime(alarm.SetTime.Value);
    }

    /// <summary>
    /// Parses with the invariant culture and NumberStyles.Any, so signs, thousands separators,
    /// exponents and currency symbols are accepted. A parsed value is reformatted by the number
    /// formatter service. Null or unparseable text is returned unchanged.
    /// </summary>
    private string FormatValueIfNumeric(string value)
    {
      if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var numericValue))
        return numberFormatterService.FormatNumber(numericValue);
      else return value;
    }
  }
}
