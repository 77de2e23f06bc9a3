/*
 * Models a string tag as the base tag plus a list of states with time and percentage figures, a
 * state-transition series and on and off messages. The constructor copies tag information, and
 * AddState parses each server TagState into a TALDATRATagState. UpdateLastValue then takes the
 * latest transition with a state as LastValue and looks up that state's percentage among the
 * stored states.
 */
using System.Collections.ObjectModel;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System;
using System.Globalization;
using System.Linq;

namespace JalvoFen.Model
{
    public class TALDATRAStringTag : TALDATRATag
    {
        public Collection<TALDATRATagState> States { get; set; } = new Collection<TALDATRATagState>();
        public StateTransitionsSeries StateTransitionsSeries { get; set; }
        public string MessageOn { get; set; }
        public string MessageOff { get; set; }

        public double LastValuePercentageInState { get; set; }

        public TALDATRAStringTag(TALDATRATagInformation taldatraTagInformation)
        {
            // Information is filled from Fqn, the same source that Fqn itself uses.
            this.TagType = taldatraTagInformation.TagType;
            this.Color = taldatraTagInformation.Color;
            this.ColorIndex = taldatraTagInformation.ColorIndex;
            this.Fqn = taldatraTagInformation.Fqn;
            this.ShortDisplayName = taldatraTagInformation.Name;
            this.Alias = taldatraTagInformation.Alias;
            this.Information = taldatraTagInformation.Fqn;
            this.MessageOn = taldatraTagInformation.MessageOn;
            this.MessageOff = taldatraTagInformation.MessageOff;
            this.GeoLocation = taldatraTagInformation.GeoLocation;
            this.Location = taldatraTagInformation.Location;
            this.EngUnit = taldatraTagInformation.EngUnit;
            this.Order = taldatraTagInformation.Order;
            this.IsSelected = taldatraTagInformation.IsSelected;
            this.IsExpression = taldatraTagInformation.IsExpression;
            this.ExpressionAlias = taldatraTagInformation.ExpressionAlias;
        }

        public void AddState(TagState state)
        {
            double percentage;
            // TryParse with the invariant culture expects a dot as decimal separator, and a string
            // that does not parse or is null leaves the value at 0.
            double.TryParse(state.Percentage, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out percentage);

            double percentageCumulative;
            double.TryParse(state.PercentageCumulative, NumberStyles.Any, CultureInfo.InvariantCulture, out percentageCumulative);

            double timeInState;
            double.TryParse(state.TimeInState, NumberStyles.Any, CultureInfo.InvariantCulture, out timeInState);

            var tagState = new TALDATRATagState()
            {
                Percentage = percentage,
                PercentCumulative = percentageCumulative,
                TimeInState = timeInState,
            };

            if (string.IsNullOrEmpty(state.Name))
            {
                // A null or empty name is shown as a dash.
                tagState.StateName = "-";
            }
            else if (string.Compare(state.Name, "NULL", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // A name equal to NULL in any case is replaced by localized text resolved from the
                // static container, so IOCManager.Init must have run first.
                tagState.StateName = IOCManager.Container.Resolve<ILocalizationService>().Localize("StringTagNullCategory");
            }
            else
            {
                tagState.StateName = state.Name;
            }
            States.Add(tagState);
        }

        public override void UpdateLastValue()
        {
            // Without a transition series nothing changes, LastValue included.
            if (StateTransitionsSeries == null) return;

            // The filter picks the latest transition whose State is not null, skipping any
            // trailing transitions without a state.
            var lastStateTransition = StateTransitionsSeries.Transitions.LastOrDefault(t => t.State != null);
            if (lastStateTransition != null)
            {
                LastValue = lastStateTransition.State;
                // Matches by exact StateName; when no state matches, LastValuePercentageInState
                // keeps its previous value.
                var matchingState = States.FirstOrDefault(s => s.StateName == lastStateTransition.State);
                if (matchingState != null)
                {
                    LastValuePercentageInState = matchingState.Percentage;
                }
            }
        }
    }
}
