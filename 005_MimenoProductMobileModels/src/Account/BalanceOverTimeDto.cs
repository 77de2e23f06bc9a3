using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Mimeno.Product.Mobile.Models.Account
{
    /// <summary>
    /// Used to chart account balances over time.
    /// </summary>
    public class BalanceOverTimeDto : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date
        {
            get { return date; }
            set { date = value; OnPropertyChanged(); }
        }

        private DateTime date;

        /// <summary>
        /// Gets or sets the balance.
        /// </summary>
        /// <value>
        /// The balance.
        /// </value>
        public decimal Balance
        {
            get { return balance; }
            set { balance = value; OnPropertyChanged(); }
        }

        private decimal balance;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler before the null check, so a subscriber removed in between cannot
        /// leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
