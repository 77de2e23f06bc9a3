using System.Reflection;

/// <summary>
/// Loads localized strings from the resource sets named by the assembly's StringResourceLocation
/// attribute, searched in listed order.
/// </summary>
internal static class SR
{
	private static System.Collections.Generic.List<System.Resources.ResourceManager> _resourceManagers;
	private static int _customResourcesVersion;

	/// <summary>
	/// Throws InvalidOperationException when the attribute is absent, which makes every later use
	/// of SR fail with TypeInitializationException.
	/// </summary>
	static SR()
	{
		// locate the assembly to find the StringResourceLocationAttribute placed in
		// order to determine which resource managers are to be used for loading strings

		System.Reflection.Assembly assembly = typeof(SR).GetTypeInfo().Assembly;
		object[] customAttributes = assembly.GetCustomAttributes(typeof(Infragistics.StringResourceLocationAttribute), true);

		if (customAttributes == null || customAttributes.Length == 0)
		{
			throw new System.InvalidOperationException(
				"Assembly is missing the StringResourceLocation attribute.");
		}

		var attribute = customAttributes[0] as Infragistics.StringResourceLocationAttribute;

		if (attribute == null)
		{
			throw new System.InvalidOperationException(
				"Error retrieving the StringResourceLocation attribute.");
		}

		// the location may name multiple resources separated by ";", all resources will be loaded.
		// The lookups will go through the resources in the order listed

		string[] locations = attribute.Location.Split(new char[] { ';' });

		_resourceManagers = new System.Collections.Generic.List<System.Resources.ResourceManager>();
		foreach (string location in locations)
		{
			// Empty entries from a trailing or doubled ";" are skipped, so "A;;B;" yields two
			// managers.
			if (location != null && location.Length > 0)
				_resourceManagers.Add(new System.Resources.ResourceManager(location, assembly));
		}
	}

	/// <summary>
	/// The first manager with a non-null string wins; null means no set has the name.
	/// </summary>
	internal static string GetString(string resourceName)
	{
		foreach (System.Resources.ResourceManager resourceManager in _resourceManagers)
		{
			string resourceString = resourceManager.GetString(resourceName, System.Globalization.CultureInfo.CurrentUICulture);

			if (resourceString != null)
				return resourceString;
		}

		return null;
	}

	internal static string GetString(string resourceName, params object[] args)
	{
		string s = SR.GetString(resourceName);

		// Strings of two characters or fewer are returned unformatted, since even "{0}" needs
		// three.
		if (s != null &&
			args != null &&
			args.Length > 0 &&
			s.Length > 2)
		{
			// A format error is swallowed and the unformatted string is returned.
			try
			{
				s = string.Format((System.IFormatProvider)null, s, args);
			}
			catch
			{
			}
		}

		return s;
	}


	internal static int CustomResourcesVersion => _customResourcesVersion;
}
