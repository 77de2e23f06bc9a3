using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    /// <summary>
    /// Shared holder for what the user has selected; other services read Report after
    /// ContentService sets it.
    /// </summary>
    public class CurrentlySelectedService : ICurrentlySelectedService
    {
        public ReportInfo Report { get; set; }

        public TALDATRADataService TALDATRADataService { get; set; }

        public IWWOSelectionService TALDATRASelectionService { get; set; }

        /// <summary>
        /// Setup must run before the TALDATRA services are used; both properties stay null until then,
        /// and the data service is wired to the same selection instance.
        /// </summary>
        public void Setup()
        {
            this.TALDATRASelectionService = IOCManager.Container.Resolve<IWWOSelectionService>();
            this.TALDATRADataService = IOCManager.Container.Resolve<TALDATRADataService>();
            this.TALDATRADataService.TALDATRASelectionService = this.TALDATRASelectionService;
        }
    }
}
