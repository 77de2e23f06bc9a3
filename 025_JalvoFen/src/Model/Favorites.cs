/*
 * Holds a list of Favorite items, empty by default, each with an id, name, description and
 * FavoriteType.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class Favorites
    {
        public List<Favorite> FavoritesItems { get; set; } = new List<Favorite>();
    }

    public class Favorite
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public FavoriteType Type { get; set; }
    }
}
