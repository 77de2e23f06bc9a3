/*
 * Holds one agreement: version and type strings plus agreed and terminated dates, which read
 * DateTime.MinValue when unset.
 */
using System;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class Agreement
    {
        public string Version { get; set; }
        public string ObjectType { get; set; }
        public DateTime DateTerminated { get; set; }
        public DateTime DateAgreed { get; set; }
    }
}
