/*
 * Holds a settable report, TALDATRA data service and selection service together, plus a Setup
 * method that takes no parameters and returns nothing.
 */
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.ServerSchema;
using JalvoFen.Services;


namespace JalvoFen.Interfaces
{
    public interface ICurrentlySelectedService
    {
        ReportInfo Report { get; set; }

        TALDATRADataService TALDATRADataService { get; set; }

        IWWOSelectionService TALDATRASelectionService { get; set; }

        void Setup();
    }
}
