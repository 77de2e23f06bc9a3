/*
 * Plain annotation record: timestamp, text, author and a visibility string.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class Annotation
    {
        public DateTime Timestamp { get; set; }
        public string Text { get; set; }
        public string Author { get; set; }
        public string Visibility { get; set; }
    }
}
