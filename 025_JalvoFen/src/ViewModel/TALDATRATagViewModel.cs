/*
 * Adapts a tag model for binding. Name and display name are copied once in the constructor.
 * LastValue and ShortDisplayName pass straight through to the model and notify on writes.
 * Selection also sets or clears the colour code from the model.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using JalvoFen.Interfaces;
using Xamarin.Forms;
using JalvoFen.Model;
using Xamarin.Essentials;
using System.ComponentModel;

namespace JalvoFen.ViewModel
{
    public class TALDATRATagViewModel : BaseTagViewModel
    {
        public TALDATRATagViewModel(TALDATRATag tag, string contentId, IAnalytics analyticsService, IAlertService alertService) : base(contentId, analyticsService, alertService)
        {
            this.TagModel = tag;

            Name = tag.Fqn;

            // Uses ExpressionAlias only when IsExpression is true. A null or false IsExpression
            // falls back to DisplayName.
            DisplayName = (tag.IsExpression.HasValue && tag.IsExpression.Value) ? tag.ExpressionAlias : tag.DisplayName;
        }

        /// <summary>
        /// The model holds the value, so reads always show the model's current LastValue, and
        /// writes change the model itself.
        /// </summary>
        public override string LastValue { get => this.TagModel.LastValue; set { TagModel.LastValue = value; RaisePropertyChangedEvent(nameof(LastValue)); } }

        public override string ShortDisplayName { get => this.TagModel.ShortDisplayName; set { TagModel.ShortDisplayName = value; RaisePropertyChangedEvent(nameof(ShortDisplayName)); } }
        public TALDATRATag TagModel { get; private set; }

        public override bool HasDisplayInfo
        {
            get
            {
                // Null or empty Information means there is nothing to show.
                return !string.IsNullOrEmpty(TagModel.Information);
            }
        }

        public override bool IsSelected
        {
            get
            {
                return base.IsSelected;
            }
            set
            {
                // ColorCode is assigned before the base selection state changes. Selecting takes
                // the model's colour, and deselecting resets ColorCode to null.
                if (value)
                {
                    ColorCode = TagModel.Color;
                }
                else
                {
                    ColorCode = null;
                }             

                base.IsSelected = value;
            }
        }



        public string GeoLocation { get; set; }





    }
}
