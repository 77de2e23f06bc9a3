using System;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IDateTimeAdapter
    {
        DateTime Now();
    }
}
