/*
 * Holds three strings that tie a coverage to an employer id, an employee category and an employer
 * name.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CoverageIntent
    {
        public string Employer_ObjectId { get; set; }
        public string EmployeeCategory { get; set; }
        public string EmployerName { get; set; }
    }
}
