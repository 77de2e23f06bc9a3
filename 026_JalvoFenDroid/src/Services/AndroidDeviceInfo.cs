/*
 * Reads the device's serial number and model name from Android's build information.
 */
using JalvoFen.Droid.Utilities;

namespace JalvoFen.Droid.Services
{
	public static class AndroidDeviceInfo
	{
		public static string HardwareId
		{
			get { return Android.OS.Build.Serial; }
		}
		public static string HardwareModel
		{
			get { return Android.OS.Build.Model; }
		}
	}
}
