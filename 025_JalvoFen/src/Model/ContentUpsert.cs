/*
 * Wraps an Upsert, which the constructor creates so it is set.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentUpsert
    {
        public ContentUpsert()
        {
            upsert = new Upsert();
        }

        public Upsert upsert{ get; set; }
    }
}
