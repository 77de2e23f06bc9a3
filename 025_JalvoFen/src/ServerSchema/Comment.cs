/*
 * Comment record: id, time, text, the tag's display name and FQN, sharing mode, location, and the
 * user's name and email.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class Comment
    {
        public string Id { get; set; }

        public DateTime Time { get; set; }

        public string Text { get; set; }

        public string TagDisplayName { get; set; }

        public string FQN { get; set; }

        public string SharedMode { get; set; }

        public string Location { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

    }
}
