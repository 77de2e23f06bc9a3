/*
 * A grid cell whose whole area is filled with the color named by its cell value's text. Parse or
 * draw failures are reported to analytics rather than thrown. It also offers loading an embedded
 * resource into a memory stream.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Syncfusion.SfDataGrid;
using Syncfusion.GridCommon;
using Android.Graphics;
using Android.Graphics.Drawables;
using JalvoFen.Droid.Activities.ReportDetails;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using GalaSoft.MvvmLight.Messaging;

namespace JalvoFen.Droid.UserControls
{
	public class SelectionIndicatorCell :  GridCell
	{
		public SelectionIndicatorCell (Android.Content.Context context)
			: base(context)
		{
			CanRenderUnLoad = false;
			AnalyticsService = IOCManager.Container.Resolve<IAnalytics>();
		}

		public IAnalytics AnalyticsService { get; set; }   
		public MemoryStream LoadResource(string name)
		{   
			MemoryStream stream = new MemoryStream();
			Assembly assm = Assembly.GetExecutingAssembly();
			string path= string.Format("DataGrid.Resources.drawable.{0}", name);
			Stream stream1= assm.GetManifestResourceStream(path);
			// The copy is rewound to position 0 so callers read from the start; a name with no
			// matching resource makes GetManifestResourceStream return null, and this call then
			// throws.
			stream1.CopyTo(stream);
			stream.Position = 0;
			return stream;    
		}

		public override void Draw(Canvas canvas)
		{
			base.Draw (canvas);
			try {
				// The cell value's text must be a color string that Color.ParseColor accepts, such
				// as #RRGGBB.
				canvas.DrawColor (Android.Graphics.Color.ParseColor (this.DataColumn.CellValue.ToString ()));	
			} catch (Exception e) {
				AnalyticsService.TrackException (e, "Exception occurred while drawing GridView SelectionIndicatorCell.");	
			}
		}

		protected override void UnLoad()
		{
			if (this.Parent != null)
				((this.Parent as VirtualizingCellsControl) as ViewGroup).RemoveView(this);
			
		}
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);

		}
	}
}
