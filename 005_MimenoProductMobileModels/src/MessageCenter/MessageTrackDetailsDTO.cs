/*
 * Carries the fuller content and tracking state of a message: body, reference, rating, action URL,
 * and dates for read, archive, action start and completion. Four read-only flags are computed from
 * these fields each time they are read, so they follow whatever value was last set.
 */
using System;
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.MessageCenter
{
    public class MessageTrackDetailsDTO : INotifyPropertyChanged
    {

        /// <summary>
        /// True as soon as any start date is set; null means the action has not begun.
        /// </summary>
        public bool ActionStarted => DateActionStarted != null;

        /// <summary>
        /// A rating of 0 or below, the default included, counts as no rating.
        /// </summary>
        public bool HasRating => Rating > 0;

        public short Rating { get; set; }

        public DateTime DateExpires { get; set; }

        public DateTime? DateActionCompleted { get; set; }

        public DateTime? DateActionStarted { get; set; }

        public DateTime? DateRead { get; set; }

       
        public DateTime? DateArchived { get; set; }

        public string Recipient_ObjectId { get; set; }

        public bool ActionCompleted => DateActionCompleted != null;

        public string Body { get; set; }

        public string ReferenceName { get; set; }

        public string Reference_Type { get; set; }

        public string Reference_ObjectId { get; set; }

        public bool RecalculateOnComplete { get; set; }

        public bool TrackActionComplete { get; set; }

        public bool TrackActionNewWindow { get; set; }

        public string TrackActionUrl { get; set; }

        public bool TrackRating { get; set; }

        public string MessageDefId { get; set; }

        public string Image { get; set; }

        /// <summary>
        /// A null, empty or whitespace-only URL means no action, so " " gives false.
        /// </summary>
        public bool HasAction => !String.IsNullOrWhiteSpace(TrackActionUrl);

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
