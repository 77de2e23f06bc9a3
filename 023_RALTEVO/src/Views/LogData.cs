/*
 * Turns a positional array of numeric readings into a record with one named property per channel,
 * and extends the chart tooltip behaviour for a log chart. A LogData is built from an index, an
 * array and a count of usable entries. Array slot k always fills the same property, so the order
 * of the constructor's assignments defines the channel layout. LogDataSource is a list of such
 * records. ChartTooltipBehaviorExt keeps the LogChart it was given, so that dragging keeps the
 * tooltip under the finger and a double tap opens a modal page through that chart's navigation.
 */
using Prism.Ioc;
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    public class LogData
    {
        /// <summary>
        /// The nLength argument, not fArray.Length, decides which slots are read: each property is
        /// assigned only when its slot index is below nLength. A short row leaves the later
        /// properties at 0. For example, nLength 9 fills EcuMode through Rpm (slots 0 to 8) and
        /// leaves Coolant and everything after it at 0. If nLength is 0 or negative, the array is
        /// never touched. If nLength exceeds fArray.Length, the first out-of-range read throws
        /// IndexOutOfRangeException.
        /// </summary>
        public LogData(int nIndex, double[] fArray, int nLength)
        {
            // The index is stored as text, formatted by int.ToString with the current culture.
            Index = nIndex.ToString();

            // Each line pairs a fixed slot number with a property, so moving, inserting or
            // renumbering a line changes which property each array position feeds for every row
            // built here.
            if (nLength > 0) EcuMode = fArray[0];
            if (nLength > 1) AuxEcuRpm = fArray[1];
            if (nLength > 2) AuxEcuEngineStatus = fArray[2];
            if (nLength > 3) AuxEcuBoost = fArray[3];
            if (nLength > 4) AuxEcuMap = fArray[4];
            if (nLength > 5) AuxEcuRps = fArray[5];
            if (nLength > 6) MethPrimeState = fArray[6];
            if (nLength > 7) BstOverPressure = fArray[7];
            if (nLength > 8) Rpm = fArray[8];
            if (nLength > 9) Coolant = fArray[9];
            if (nLength > 10) FuelTrimB1 = fArray[10];
            if (nLength > 11) FuelTrimB2 = fArray[11];
            if (nLength > 12) VehicleSpeed = fArray[12];
            if (nLength > 13) SparkTiming = fArray[13];
            if (nLength > 14) IntakeManifoldTemperature = fArray[14];
            if (nLength > 15) Tps = fArray[15];
            if (nLength > 16) IntakeManifoldPressure = fArray[16];
            if (nLength > 17) Aps = fArray[17];
            if (nLength > 18) AmbientPressure = fArray[18];
            if (nLength > 19) AirFuelRatioB1 = fArray[19];
            if (nLength > 20) AirFuelRatioB2 = fArray[20];
            if (nLength > 21) ExhaustGasTemperatureB1 = fArray[21];
            if (nLength > 22) ExhaustGasTemperatureB2 = fArray[22];
            if (nLength > 23) TargetAirFuelRatio = fArray[23];
            if (nLength > 24) RailPressure = fArray[24];
            if (nLength > 25) Airflow = fArray[25];
            // Slots 26 to 31 and, further down, slots 38 to 43 form groups of six, assigned in
            // numeric order to the properties suffixed 1 to 6.
            if (nLength > 26) SparkTiming1 = fArray[26];
            if (nLength > 27) SparkTiming2 = fArray[27];
            if (nLength > 28) SparkTiming3 = fArray[28];
            if (nLength > 29) SparkTiming4 = fArray[29];
            if (nLength > 30) SparkTiming5 = fArray[30];
            if (nLength > 31) SparkTiming6 = fArray[31];
            if (nLength > 32) EngineStatus = fArray[32];
            if (nLength > 33) EngineOilTemperature = fArray[33];
            if (nLength > 34) TransmissionOilTemperature = fArray[34];
            if (nLength > 35) AbsEngineLoad = fArray[35];
            if (nLength > 36) CalcEngineLoad = fArray[36];
            if (nLength > 37) KnockDetect = fArray[37];
            if (nLength > 38) KnockRetard1 = fArray[38];
            if (nLength > 39) KnockRetard2 = fArray[39];
            if (nLength > 40) KnockRetard3 = fArray[40];
            if (nLength > 41) KnockRetard4 = fArray[41];
            if (nLength > 42) KnockRetard5 = fArray[42];
            if (nLength > 43) KnockRetard6 = fArray[43];
            if (nLength > 44) SpdOutLimited = fArray[44];
            if (nLength > 45) MotorCurrentAvg = fArray[45];
            // Slot 46 is the last one read. Any entries past index 46 are ignored, so a 48-value
            // array fills every property and drops its final value.
            if (nLength > 46) MotorPwmDuty = fArray[46];
        }

        /// <summary>
        /// A property not reached by nLength keeps the double default of 0, which looks the same as
        /// a logged 0.
        /// </summary>
        public string Index { get; set; }
        public double EcuMode { get; set; }
        public double AuxEcuRpm { get; set; }
        public double AuxEcuEngineStatus { get; set; }
        public double AuxEcuBoost { get; set; }
        public double AuxEcuMap { get; set; }
        public double AuxEcuRps { get; set; }
        public double MethPrimeState { get; set; }
        public double BstOverPressure { get; set; }
        public double Rpm { get; set; }
        public double Coolant { get; set; }
        public double FuelTrimB1 { get; set; }
        public double FuelTrimB2 { get; set; }
        public double VehicleSpeed { get; set; }
        public double SparkTiming { get; set; }
        public double IntakeManifoldTemperature { get; set; }
        public double Tps { get; set; }
        public double IntakeManifoldPressure { get; set; }
        public double Aps { get; set; }
        public double AmbientPressure { get; set; }
        public double AirFuelRatioB1 { get; set; }
        public double AirFuelRatioB2 { get; set; }
        public double ExhaustGasTemperatureB1 { get; set; }
        public double ExhaustGasTemperatureB2 { get; set; }
        public double TargetAirFuelRatio { get; set; }
        public double RailPressure { get; set; }
        public double Airflow { get; set; }
        public double SparkTiming1 { get; set; }
        public double SparkTiming2 { get; set; }
        public double SparkTiming3 { get; set; }
        public double SparkTiming4 { get; set; }
        public double SparkTiming5 { get; set; }
        public double SparkTiming6 { get; set; }
        public double EngineStatus { get; set; }
        public double EngineOilTemperature { get; set; }
        public double TransmissionOilTemperature { get; set; }
        public double AbsEngineLoad { get; set; }
        public double CalcEngineLoad { get; set; }
        public double KnockDetect { get; set; }
        public double KnockRetard1 { get; set; }
        public double KnockRetard2 { get; set; }
        public double KnockRetard3 { get; set; }
        public double KnockRetard4 { get; set; }
        public double KnockRetard5 { get; set; }
        public double KnockRetard6 { get; set; }
        public double SpdOutLimited { get; set; }
        public double MotorCurrentAvg { get; set; }
        public double MotorPwmDuty { get; set; }
    }

    public class LogItem
    {
        public int[] nItem;

        public LogItem(int nSize)
        {
        }
    }

    public class LogDataSource : List<LogData>
    {
        public LogDataSource(String strPath)
        {
        }
    }

    public class ChartTooltipBehaviorExt : ChartTooltipBehavior
    {
        /// <summary>
        /// The chart whose Navigation is used to push a SelectLogItem page on double tap. It is set
        /// once, in the constructor.
        /// </summary>
        LogChart m_pLogChart;

        public ChartTooltipBehaviorExt(LogChart pLogChart) : base()
        {
            m_pLogChart = pLogChart;
        }

        /// <summary>
        /// Touch up event
        /// </summary>
        protected override void OnTouchUp(float pointX, float pointY)
        {
            // This is a plain pass-through, so releasing a touch keeps the default tooltip
            // handling.
            base.OnTouchUp(pointX, pointY);
        }
        /// <summary>
        /// Touch move event
        /// </summary>
        protected override void OnTouchMove(float pointX, float pointY)
        {
            base.OnTouchMove(pointX, pointY);
            // After the base move handling, Show is called at the current touch point with its
            // third argument set to true. This keeps the tooltip following the finger while
            // dragging, rather than updating only at touch down.
            base.Show(pointX, pointY, true);
        }
        /// <summary>
        /// Touch down event
        /// </summary>
        /// <param name="pointX"> pointX position of touch</param>
        /// <param name="pointY"> pointY position of touch</param>
        protected override void OnTouchDown(float pointX, float pointY)
        {
            // This is a plain pass-through, so touch down keeps the default tooltip handling.
            base.OnTouchDown(pointX, pointY);
        }
        /// <summary>
        /// Double Tap event
        /// </summary>
        /// <param name="pointX"> pointX position of touch</param>
        /// <param name="pointY"> pointY position of touch</param>
        protected override void DoubleTap(float pointX, float pointY)
        {
            base.DoubleTap(pointX, pointY);

            // The base double-tap handling runs first. Then a new SelectLogItem page is created on
            // every double tap and pushed modally on the stored chart's navigation stack.
            SelectLogItem pSelectLogItem = new SelectLogItem();

            m_pLogChart.Navigation.PushModalAsync(pSelectLogItem);
        }

    }
}
