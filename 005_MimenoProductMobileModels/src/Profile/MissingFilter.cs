/*
 * Exposes one static list of three expense type names, created once and shared by all code that
 * reads it.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Mimeno.Product.Mobile.Models.Profile
{
    public class MissingFilter
    {
        public static List<string> ExpenseType = new List<string> { "Telemedicine", "Commuter", "Dependent Care" };
    }
}
