/*
 * Holds a user's names, contact details, roles, locations, tenant and subscription details, plus
 * two display strings built from the names.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class SessionDetails
    {

        /// <summary>
        /// Joins the names with one space, and a null part becomes empty, so a missing last name
        /// leaves a trailing space. JsonIgnore keeps both derived strings out of the JSON.
        /// </summary>
        [JsonIgnore]
        public string FullName => FirstName + " " + LastName;

        /// <summary>
        /// Takes the first character of each name, so "Sam" and "Lee" give "SL"; both names need at
        /// least one character or Substring throws.
        /// </summary>
        [JsonIgnore]
        public string ShortNameLabel => FirstName.Substring(0, 1) + LastName.Substring(0, 1);

        public string[] DisplayLocations { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string[] Locations { get; set; }

        public object PhoneNumber { get; set; }

        public string[] Roles { get; set; }

        public string SubscriptionType { get; set; }

        public string TenantId { get; set; }

        public string TenantName { get; set; }

        public bool IsDataHubIntegrated { get; set; }
    }
}
