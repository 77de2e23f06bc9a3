/*
 * Holds name, type and URL records in a List. Its nested Resource is a separate type from
 * ResourcesResponse.Resource.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Account
{
    public class SingleSignOnDto
    {
        public List<Resource> Resources { get; set; }

        public class Resource
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string Url { get; set; }
        }
    }
}
