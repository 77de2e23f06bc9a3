/*
 * Plots a comma-separated log file as line series on a chart page. The constructor only stores the
 * file path and attaches a tooltip behavior. OnAppearing does the work: it reads the file, turns
 * its three header rows and numeric data rows into a LogData collection, then builds one
 * LineSeries for each channel slot stored in the application properties LOG1 to LOG24. getLogItem
 * turns a channel index into the LogData property name that a series binds its Y values to. The
 * same index picks the channel's short title and display maximum from the BluetoothDataViewModel
 * set as the page's BindingContext.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RALTEVO.ViewModel;
using System.Collections.ObjectModel;
using Syncfusion.SfChart.XForms;

namespace RALTEVO.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LogChart
	{
		/// <summary>
		/// Rebuilt from scratch on every OnAppearing and shared as ItemsSource by every series
		/// added in that pass; each entry carries a row Index used as the X value.
		/// </summary>
		public ObservableCollection<LogData> m_LogData { get; set; }

		/// <summary>
		/// Channel count: getLogItem names indexes 0 to 46, data rows with more fields than this
		/// are skipped, and it sizes the parse buffer.
		/// </summary>
		const int m_nIndexMax = 47;
		/// <summary>
		/// Filled from the first three lines of the log file, split on commas: full titles, short
		/// titles, then units.
		/// </summary>
		string[] m_strTitle;
		string[] m_strShortTitle;
		string[] m_strUnit;
        string m_strFilePath = "";

		List<String> m_LogTitle = new List<string>();

		/// <summary>
		/// Only stores the path; the file is read in OnAppearing, so it is read again each time the
		/// page reappears.
		/// </summary>
		public LogChart (string strFilePath)
		{
			this.InitializeComponent ();

			// Attached once here rather than in OnAppearing, so repeated appearances do not stack
			// extra tooltip behaviors on the chart.
			ChartTooltipBehaviorExt toolTep = new ChartTooltipBehaviorExt(this);
			this.Chart_Graph.ChartBehaviors.Add(toolTep);

            m_strFilePath = strFilePath;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Cast with as: if the BindingContext is another type, model is null and the first
			// in-range channel slot below throws when it reads m_BtDataList.
			BluetoothDataViewModel model = this.BindingContext as BluetoothDataViewModel;
            // The whole file is loaded at once; it needs at least three lines, because the header
            // rows are read by fixed index below.
            string[] strLines = System.IO.File.ReadAllLines(m_strFilePath);
			// One buffer of 47 entries, reused for every data row and passed together with the
			// row's field count to each LogData constructor.
			double[] dValue = new double[m_nIndexMax];

			m_LogData = new ObservableCollection<LogData>();
			m_strTitle = strLines[0].Split(',');
			m_strShortTitle = strLines[1].Split(',');
			m_strUnit = strLines[2].Split(',');

			// Data starts at line index 3, and Index is i - 2, so the first data row gets X value
			// 1 and the second gets 2. Skipped rows leave gaps in the X values because i keeps
			// counting.
			for (int i = 3; i < strLines.Length; i++){
				// Any exception in a row, such as a blank or non-numeric field, drops just that
				// row and the loop goes on to the next line.
				try {
					string[] strItem = strLines[i].Split(',');
					// Rows with 48 or more fields are ignored; shorter rows are accepted and only
					// the fields they have are parsed.
					if (strItem.Length <= m_nIndexMax)
					{
						// double.Parse uses the device's current culture, so decimal separators in
						// the file must match it or the row is dropped.
						for (int j = 0; j < strItem.Length; j++) dValue[j] = double.Parse(strItem[j]);
						m_LogData.Add(new LogData(i - 2, dValue, strItem.Length));
					}
				} catch (Exception) { }
			}

			// A single secondary axis on the opposite side, shared by every series whose channel
			// display maximum exceeds 500, so large-range channels do not squeeze small ones on
			// the default axis.
			NumericalAxis numericalAxis = new NumericalAxis()
			{
				OpposedPosition = true,
				Title = { Text = "" }
			};

			// Cleared first because OnAppearing runs each time the page shows; without this,
			// series from earlier visits would pile up.
			Chart_Graph.Series.Clear();
			// Each slot LOG1 to LOG24 holds a channel index stored as an int, and the unboxing
			// cast throws if a slot holds another type. A negative value leaves the slot empty: -1
			// adds no series, while 8 adds a series bound to Rpm and labelled with channel 8's
			// short title.
			int ichannel = (int)Application.Current.Properties["LOG1"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				// Every series binds to the same collection, taking X from LogData.Index and Y
				// from the property named by getLogItem.
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				// A display maximum above 500 moves the series to the opposed axis: 8000 goes to
				// the secondary axis, while 120 stays on the default one.
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			// LOG2 through LOG24 repeat the same steps, so series are added to the chart in slot
			// order.
			ichannel = (int)Application.Current.Properties["LOG2"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG3"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax)
			{
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG4"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG5"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG6"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG7"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG8"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG9"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG10"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG11"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG12"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG13"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG14"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG15"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG16"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG17"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG18"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG19"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG20"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG21"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG22"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG23"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			ichannel = (int)Application.Current.Properties["LOG24"];
			if (ichannel >= 0 && ichannel <= m_nIndexMax){
				LineSeries lineSeries = new LineSeries
				{
					ItemsSource = m_LogData,
					XBindingPath = "Index",
					YBindingPath = getLogItem(ichannel),
					IsVisibleOnLegend = true,
					Label = model.m_BtDataList[ichannel].m_strShortTitle
				};
				if (model.m_BtDataList[ichannel].m_fDisplayMax > 500) lineSeries.YAxis = numericalAxis;
				Chart_Graph.Series.Add(lineSeries);
			}

			// Reset after the series are rebuilt so a zoom or pan left over from an earlier view
			// does not carry over to the new data.
			this.ZoomPanOut.Reset();
		}
		/// <summary>
		/// Returns the LogData property name for a channel index, which a series uses as its
		/// YBindingPath. Indexes 0 to 46 each have a name, and any other value returns an empty
		/// string. OnAppearing uses the same index for model.m_BtDataList, so both must keep the
		/// same channel order.
		/// </summary>
		public string getLogItem(int nIndex)
		{
			string strResult = "";
			switch (nIndex)
			{
				// Each name must match a LogData property exactly, because the chart looks up the
				// binding path by name.
				case 0: strResult = "EcuMode"; break;
				case 1: strResult = "AuxEcuRpm"; break;
				case 2: strResult = "AuxEcuEngineStatus"; break;
				case 3: strResult = "AuxEcuBoost"; break;
				case 4: strResult = "AuxEcuMap"; break;
				case 5: strResult = "AuxEcuRps"; break;
				case 6: strResult = "MethPrimeState"; break;
				case 7: strResult = "BstOverPressure"; break;
				case 8: strResult = "Rpm"; break;
				case 9: strResult = "Coolant"; break;
				case 10: strResult = "FuelTrimB1"; break;
				case 11: strResult = "FuelTrimB2"; break;
				case 12: strResult = "VehicleSpeed"; break;
				case 13: strResult = "SparkTiming"; break;
				case 14: strResult = "IntakeManifoldTemperature"; break;
				case 15: strResult = "Tps"; break;
				case 16: strResult = "IntakeManifoldPressure"; break;
				case 17: strResult = "Aps"; break;
				case 18: strResult = "AmbientPressure"; break;
				case 19: strResult = "AirFuelRatioB1"; break;
				case 20: strResult = "AirFuelRatioB2"; break;
				case 21: strResult = "ExhaustGasTemperatureB1"; break;
				case 22: strResult = "ExhaustGasTemperatureB2"; break;
				case 23: strResult = "TargetAirFuelRatio"; break;
				case 24: strResult = "RailPressure"; break;
				case 25: strResult = "Airflow"; break;
				case 26: strResult = "SparkTiming1"; break;
				case 27: strResult = "SparkTiming2"; break;
				case 28: strResult = "SparkTiming3"; break;
				case 29: strResult = "SparkTiming4"; break;
				case 30: strResult = "SparkTiming5"; break;
				case 31: strResult = "SparkTiming6"; break;
				case 32: strResult = "EngineStatus"; break;
				case 33: strResult = "EngineOilTemperature"; break;
				case 34: strResult = "TransmissionOilTemperature"; break;
				case 35: strResult = "AbsEngineLoad"; break;
				case 36: strResult = "CalcEngineLoad"; break;
				case 37: strResult = "KnockDetect"; break;
				case 38: strResult = "KnockRetard1"; break;
				case 39: strResult = "KnockRetard2"; break;
				case 40: strResult = "KnockRetard3"; break;
				case 41: strResult = "KnockRetard4"; break;
				case 42: strResult = "KnockRetard5"; break;
				case 43: strResult = "KnockRetard6"; break;
				case 44: strResult = "SpdOutLimited"; break;
				case 45: strResult = "MotorCurrentAvg"; break;
				case 46: strResult = "MotorPwmDuty"; break;
			}
			return strResult;
		}
		/// <summary>
		/// Shows a short toast with the fixed text OnAdjustTapped through the platform's
		/// IAndroidPopUp implementation; the chart itself is not touched.
		/// </summary>
		public void updateChart()
		{
			// DependencyService returns the implementation registered by the platform project;
			// without a registration Get returns null and the next call throws.
			IAndroidPopUp popup = DependencyService.Get<IAndroidPopUp>();
			popup.ShowShortToast("OnAdjustTapped");
		}
	}
}
