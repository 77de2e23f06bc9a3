/*
 * Base model for a tag: its identity, display names, styling, location and unit, plus its
 * comments, events and alarms. A virtual hook lets subtypes such as TALDATRAStringTag derive
 * LastValue.
 */
using JalvoFen.ServerSchema;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class TALDATRATag
    {
        public string Fqn { get; set; }
        public string Alias { get; set; }

        public string DisplayName
        {
            // Alias wins when it is non-empty; otherwise Fqn is shown, which may itself be null.
            get { return !string.IsNullOrEmpty(Alias) ? Alias : Fqn; }
        }

        public string ShortDisplayName { get; set; }
        public string LastValue { get; set; }
        public string Color { get; set; }
        public string ColorIndex { get; set; }
        public string Information { get; set; }
        public string GeoLocation { get; set; }
        public TagType? TagType { get; set; }
        public bool HasTooManyEvents { get; set; }
        public List<Comment> Comments { get; set; } = new List<Comment>();
        public List<JalvoFen.ServerSchema.Event> Events { get; set; } = new List<JalvoFen.ServerSchema.Event>();
        public List<Alarm> Alarms { get; set; } = new List<Alarm>();
        public string Location { get; set; }
        public string EngUnit { get; set; }
        public int? Order { get; set; }
        public bool? IsSelected { get; set; }

        /// <summary>
        /// Does nothing here; TALDATRAStringTag overrides it.
        /// </summary>
        public virtual void UpdateLastValue()
        {
        }

        public void UpdateShortDisplayName(Dictionary<string, string> tagNameDict)
        {
            // The dictionary indexer throws KeyNotFoundException when DisplayName is not a key,
            // and ArgumentNullException when DisplayName is null.
            ShortDisplayName = tagNameDict[DisplayName];
        }

        //This property is to check whether we have received tag or expression
        public bool? IsExpression { set; get; }
        public string ExpressionAlias { set; get; }
    }
}
