/*
 * Summarises one tracked message for a list: its id, creation date, priority, read and archived
 * flags, and subject, with a link to a separate details object.
 */
using System;
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.MessageCenter
{
    public class MessageTrackDTO : INotifyPropertyChanged
    {
        public string MessageTrackId { get; set; }

        public DateTime DateCreated { get; set; }

        public bool HighPriority { get; set; }

        public bool Read { get; set; }

        /// <summary>
        /// Computed from Read, so it shows the opposite action of the current state; assignments
        /// are ignored.
        /// </summary>
        public string ReadText
        {
            get => Read ? "Mark Unread" : "Mark Read";
            set
            {
            }
        }

        public bool Archived { get; set; }

        public string Subject { get; set; }

        public MessageTrackDetailsDTO Details { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
