/*
 * Wraps a sequence of name, type and URL records. Resources stays null until set, so check it
 * before enumerating.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Account
{
    public class ResourcesResponse
    {
        public IEnumerable<Resource> Resources { get; set; }

        public class Resource
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string Url { get; set; }
        }
    }
}
