/*
 * Holds a member GUID string together with a hashed GUID string.
 */
namespace Mimeno.Product.Mobile.Models.Intercom
{
    public class IntercomDataDto
    {
        public string MemberGuid { get; set; }
        public string HashedMemberGuid { get; set; }
    }
}
