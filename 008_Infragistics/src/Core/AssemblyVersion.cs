using System;
using System.Linq;

namespace Infragistics.Core
{
	/// <summary>
	/// Provides constant values for product version information.
	/// </summary>
	/// <remarks>Use this class to determine the assembly versions. The versions are hardcoded as constants in the class as a result all values are available at compile time.</remarks>
	public static class AssemblyVersion
	{
		/// <summary>
		/// Provides the product version first two major constant values in major.minor format.
		/// </summary>
		/// <remarks>The product version first two major constant values in major.minor format.</remarks>
		public const string MajorMinor = @"20.1";

		/// <summary>
		/// Provides the product version build constant value.
		/// </summary>
		public const string Build = @"20201";

		/// <summary>
		/// Provides the product version revision constant value.
		/// </summary>
		public const string Revision = @"35";

		/// <summary>
		/// Provides the product version product version in the major.minor.build.revision format.
		/// </summary>
		/// <remarks>Provides the product version product version in the major.minor.build.revision format.</remarks>
		public const string Version = "20.1.20201.35";

		/// <summary>
		/// Provides the file version in the major.minor.build.revision format.
		/// </summary>
		/// <remarks>This value is used for product releases.</remarks>
		public const string FileVersion = "20.1.20201.35";

		/// <summary>
		/// Infragistics Inc. company name.
		/// </summary>
		public const string CompanyName = @"Infragistics Inc.";

		/// <summary>
		/// The year on which the product copyright ends, e.g. 2020.
		/// </summary>
		/// <remarks>The year on which the product copyright ends, e.g. 2020.</remarks>
		public const string EndCopyrightYear = @"2020";

		/// <summary>
		/// Standard version of the satellite dll assemblies, similar to the MajorMinor constant (currently defaults to 20.1.0.0) available on every platform.
		/// </summary>
		public const string SatelliteContractVersion = "20.1.0.0";

		/// <summary>
		/// The "Configuration" attribute generated from the AssemblyVersion.cs file. (Debug or Release).
		/// </summary>
		/// <remarks>
		/// The "Configuration" attribute generated from the AssemblyVersion.cs file. Will never be provided with the install.
		/// </remarks>
		public const string Configuration = "Release";

		/// <summary>
		/// Token of the strong-name key given in PublicKey_WPF. A public key token is the last
		/// eight bytes of the SHA-1 hash of the full public key, in reverse order, so the two must
		/// change together. This value equals PublicKeyToken_WF and PublicKeyToken, and the three
		/// PublicKey strings are identical, so every target here uses one key.
		/// </summary>
		internal const string PublicKeyToken_WPF = "7dd5c3163f2cd0cb";

		/// <summary>
		/// The public key of the API assemblies with net40 target.
		/// </summary>
		internal const string PublicKey_WPF = "0024000004800000940000000602000000240000525341310004000001000100" + "01afa6285b0af5cdd03aa2b6fdaf33fc4759cf9cd9bcf8b778ae60b9fcf71fc8" + "126b78dbf930519614013b7999297907dd9c00bcc487a14f4c6733fe9adb96c0" + "53f005d7148f1666fcb882a0f9ba4307c85694b3322889dab357ad5cefd72ccc" + "45e1b6973bdd2f15b2a300077b8d9de30739200887c5407c8a68c90345cbc4f1";

		/// <summary>
		/// Same token as PublicKeyToken_WPF. Because these are const fields, the string is copied
		/// into each compiled use, so code referring to it keeps the old value until it is rebuilt.
		/// </summary>
		internal const string PublicKeyToken_WF = "7dd5c3163f2cd0cb";

		/// <summary>
		/// The public key of the API assemblies with net40-windows target.
		/// </summary>
		public const string PublicKey_WF = "0024000004800000940000000602000000240000525341310004000001000100" + "01afa6285b0af5cdd03aa2b6fdaf33fc4759cf9cd9bcf8b778ae60b9fcf71fc8" + "126b78dbf930519614013b7999297907dd9c00bcc487a14f4c6733fe9adb96c0" + "53f005d7148f1666fcb882a0f9ba4307c85694b3322889dab357ad5cefd72ccc" + "45e1b6973bdd2f15b2a300077b8d9de30739200887c5407c8a68c90345cbc4f1";

		/// <summary>
		/// The public key of the satellite assemblies and the framework library assemblies.
		/// </summary>
		internal const string PublicKeyToken = @"7dd5c3163f2cd0cb";

		/// <summary>
		/// The public key of the satellite assemblies and the framework library assemblies.
		/// </summary>
		internal const string PublicKey = "0024000004800000940000000602000000240000525341310004000001000100" + "01afa6285b0af5cdd03aa2b6fdaf33fc4759cf9cd9bcf8b778ae60b9fcf71fc8" + "126b78dbf930519614013b7999297907dd9c00bcc487a14f4c6733fe9adb96c0" + "53f005d7148f1666fcb882a0f9ba4307c85694b3322889dab357ad5cefd72ccc" + "45e1b6973bdd2f15b2a300077b8d9de30739200887c5407c8a68c90345cbc4f1";

		/// <summary>
		/// Provides the assemblies name prefix. The name prefix for the satellite assemblies - use with the platform prefix and suffix to build the full assembly name - e.g. Infragistics.WPF.WebExcelExporter.v12.3.dll.
		/// </summary>
		/// <remarks>Provides the assemblies name prefix.</remarks>
		public const string AssemblyNamePrefix = @"Infragistics";

		/// <summary>
		/// Provides the assemblies UWP name prefix.
		/// </summary>
		public const string AssemblyNamePrefix_UWP = "Infragistics.UWP";

		/// <summary>
		/// Provides the assemblies iOS name prefix.
		/// </summary>
		public const string AssemblyNamePrefix_IOS = "Infragistics.Xamarin.iOS";

		/// <summary>
		/// Provides the assemblies Xamarin Android name prefix.
		/// </summary>
		public const string AssemblyNamePrefix_Android = "Infragistics.Xamarin.Android";

		/// <summary>
		/// Provides the assemblies Xamarin Forms name prefix.
		/// </summary>
		public const string AssemblyNamePrefix_XamarinForms = "Infragistics.XF";

		/// <summary>
		/// Provides the assemblies Core name prefix.
		/// </summary>
		public const string AssemblyNamePrefix_Core = "Infragistics.Core";
		// the difference with the name prefix constant is that while the name prefix goes in the beginning the suffix goes in the end
		/// <summary>
		/// Provides the assemblies name suffix. Valid for IOS/Android
		/// </summary>
		public const string AssemblyNameSuffix = "";

		/// <summary>
		/// Provides the target platform for the package. 
		/// </summary>
		public const string Platform_UWP = @"Universal Windows Platform";

		/// <summary>
		/// Provides the target platform for the package. 
		/// </summary>
		public const string Platform_IOS = @"iOS";

		/// <summary>
		/// Provides the target platform for the package. 
		/// </summary>
		public const string Platform_Android = @"Android";

		/// <summary>
		/// Provides the target platform for the package. 
		/// </summary>
		public const string Platform_XamarinForms = @"Xamarin.Forms";

		/// <summary>
		/// Provides the product name for use in the product version resource. This value includes the version as well as the trade mark attribute for each component.
		/// </summary>
		/// <remarks>Provides the product name for use in the product version resource.</remarks>
		public const string Product = @"Infragistics Ultimate";

		/// <summary>
		/// The product name (chameleon title) will always be the same(without the version), will not include encoded trademark, version or build. In addition this name will be composed only of simple characters and will not include chars like "™" or "®".
		/// </summary>
		/// <remarks>The product name (chameleon title) will always be the same(without the version), will not include encoded trademark, version or build. In addition this name will be composed only of simple characters and will not include chars like "™" or "®".</remarks>
		public const string ProductTitleSuffix = "";
	}
}
