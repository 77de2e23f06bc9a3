/*
 * Holds efficiency records for an asset, each covering a StartTime to EndTime span with runtime,
 * downtime and idle durations, good and waste counts, and availability, quality, performance and
 * OEE figures.
 */
using System;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class AssetEfficiency
    {
        /// <summary>
        /// Starts as an empty list, so it can be iterated without a null check unless null is
        /// assigned.
        /// </summary>
        public List<Efficiency> assetEfficiency { get; set; } = new List<Efficiency>();
    }

    public class Efficiency
    {
        public string context { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int RuntimeDuration { get; set; }
        public int DowntimeDuration { get; set; }
        public int IdleDuration { get; set; }
        public double GoodCount { get; set; }
        public double WasteCount { get; set; }
        public double IdealQuantity { get; set; }
        public int EquipmentCount { get; set; }
        public bool OEEEquipment { get; set; }
        public string UOM { get; set; }
        public double Availability { get; set; }
        public double Quality { get; set; }
        public double Performance { get; set; }
        public double OEE { get; set; }
    }
}
