/*
 * Holds a list of Favorites groups, empty when first created.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class AssetsFavoriteList
    {
        public List<Favorites> Favorites { get; set; } = new List<Favorites>();
    }
}
