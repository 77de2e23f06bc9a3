/*
 * Carries optional creation and last-modification times and numeric user ids. Each is nullable and
 * dropped from JSON when null, so only the fields that were set are sent: setting only CreatedBy
 * to 5 serializes as {"createdBy":5}.
 */
using Newtonsoft.Json;
using System;

namespace JalvoFen.Model
{
    public class MigrationAuditOverride
    {
        [JsonProperty("createdDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreatedDateTime { get; set; }

        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }

        [JsonProperty("lastModifiedDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastModifiedDateTime { get; set; }

        [JsonProperty("lastModifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? LastModifiedBy { get; set; }
    }
}
