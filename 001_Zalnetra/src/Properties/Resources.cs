/*
 * Gives access to this assembly's embedded resources named Zalnetra.Properties.Resources through
 * one shared ResourceManager, and keeps a culture value that callers can set and read.
 */
using System.Reflection;
using System.Resources;
using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Zalnetra.Properties
{
	[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				// The manager is built on first use and then reused; there is no lock, so
				// concurrent first calls may each build one, and the last assignment is kept.
				if (object.ReferenceEquals(Zalnetra.Properties.Resources.resourceMan, null))
				{
					ResourceManager resourceMan = new ResourceManager("Zalnetra.Properties.Resources", typeof(Zalnetra.Properties.Resources).Assembly);
					Zalnetra.Properties.Resources.resourceMan = resourceMan;
				}
				return Zalnetra.Properties.Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Zalnetra.Properties.Resources.resourceCulture;
			}
			set
			{
				Zalnetra.Properties.Resources.resourceCulture = value;
			}
		}
	}
}
