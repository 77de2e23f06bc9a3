/*
 * Describes a trade and its pending amount, due date, status, fund and whether it can be
 * cancelled. Because DependentTrades holds further TradeInfo objects, trades can nest into a tree.
 */
using Models;
using Newtonsoft.Json;
using PropertyChanged;
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Mimeno.Product.Mobile.Models.Investment
{
    [SuppressMessage("Microsoft.Usage", "CA2227:Collection properties should be read only", Justification = "Required for setting values while deserializing.")]
    public class TradeInfo: INotifyPropertyChanged
    {
        public bool CanCancelTrade { set; get; }
        public DateTime DueDate { set; get; }
        public bool IsShareTrade { set; get; }
        public decimal PendingTradeAmount { set; get; }
        public string TradeId { set; get; }
        public string TradeStatus { set; get; }
        public Fund Fund { set; get; }
        /// <summary>
        /// Can stay null when the data sets no value.
        /// </summary>
        public List<TradeInfo> DependentTrades { set; get; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
