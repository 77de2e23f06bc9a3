/*
 * Request carrying a phone number and delivery method as plain strings.
 */
using System;

namespace Mimeno.Product.Mobile.Models.KBA.Requests
{
    public class KbaOtpRequestDto
    {
      public String PhoneNumber {get; set;}
      public String  DeliveryMethod  {get; set;}
      
    }
}
