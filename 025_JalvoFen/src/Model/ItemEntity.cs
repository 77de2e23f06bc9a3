/*
 * Holds an entity's id, URL, definition id and URL, scope and name, every one of them a plain
 * string, including the ids.
 */
namespace JalvoFen.Model
{
    public class ItemEntity
    {
        public string entityId { get; set; }

        public string entityUrl { get; set; }

        public string entityDefinitionId { get; set; }

        public string entityDefinitionUrl { get; set; }

        public string scope { get; set; }

        public string name { get; set; }
    }
}
