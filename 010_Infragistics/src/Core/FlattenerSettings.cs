/*
 * Keeps one shared settings object, created on first use, whose ChunkingAmount starts at 3000 and
 * any caller can change.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Core
{
    [Infragistics.Portable.Runtime.DontObfuscateAttribute]
	[Infragistics.Portable.Runtime.DontHideAttribute]
	public class FlattenerSettings
	{
		static FlattenerSettings _instance;
		
		/// <summary>
		/// Private, so Instance is the only way to obtain an object.
		/// </summary>
		FlattenerSettings()
		{
			this.ChunkingAmount = 3000;
		}

		public static FlattenerSettings Instance
		{
			get
			{
				if ( _instance == null )
				{
					_instance = new FlattenerSettings();
				}
				return _instance;
			}
		}

		public int ChunkingAmount { get; set; }
	}
}
