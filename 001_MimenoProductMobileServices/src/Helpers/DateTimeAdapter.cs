/*
 * Returns the current local time from DateTime.Now through the IDateTimeAdapter interface.
 */
using System;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Helpers
{
    public class DateTimeAdapter : IDateTimeAdapter
    {
        public DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
