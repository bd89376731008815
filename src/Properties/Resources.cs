using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace GUI.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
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
				if (object.ReferenceEquals(GUI.Properties.Resources.resourceMan, null))
				{
					ResourceManager value = new ResourceManager("GUI.Properties.Resources", typeof(Resources).Assembly);
					GUI.Properties.Resources.resourceMan = value;
				}
				return GUI.Properties.Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return GUI.Properties.Resources.resourceCulture;
			}
			set
			{
				GUI.Properties.Resources.resourceCulture = value;
			}
		}

		internal static Bitmap Background
		{
			get
			{
				object @object = GUI.Properties.Resources.ResourceManager.GetObject("Background", GUI.Properties.Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}
	}
}
