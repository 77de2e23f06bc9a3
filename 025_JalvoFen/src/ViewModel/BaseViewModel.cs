using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for bound properties and shows error
    /// messages through the dialog service.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChangedEvent([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shows the message in an error dialog titled with the application name.
        /// </summary>
        protected virtual async Task DisplayErrorMessage(string errorMessage)
        {
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            await IOCManager.Container.Resolve<IDialogService>().ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }
    }
}
