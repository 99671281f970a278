namespace TORDALOR.OPT.Properties;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[CompilerGenerated]
[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal class Resources
{
    private static ResourceManager? resourceMan;
    private static CultureInfo? resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if ((object?)resourceMan == null)
            {
                var manager = new ResourceManager("TORDALOR.OPT.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = manager;
            }

            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo? Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    internal static string? SoftKeys => ResourceManager.GetString("SoftKeys", resourceCulture);
}
