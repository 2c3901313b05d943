using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

/// <summary>
/// Looks up ML codes in an assembly's embedded string resources, for the current UI culture with
/// the invariant set as fallback.
/// </summary>
public static class Localization
{
    private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> Managers =
        new ConcurrentDictionary<Assembly, ResourceManager[]>();

    /// <summary>
    /// The string of the code, or the default when the assembly has none.
    /// </summary>
    public static string GetString(Assembly assembly, string code, string defaultValue)
        => Find(assembly, code) ?? defaultValue;

    /// <summary>
    /// The string of the name formatted with the arguments; a name with no string stays as it is.
    /// </summary>
    public static string GetString(Assembly assembly, string name, object[] arguments)
        => string.Format(GetString(assembly, name, name), arguments);

    /// <summary>
    /// NoInlining keeps this frame, so the string comes from the calling assembly's resources; a
    /// code with no string stays as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code)
        => GetString(Assembly.GetCallingAssembly(), code, code);

    /// <summary>
    /// Each text of the container and its children, at any depth, that is a code of the
    /// container's assembly becomes that code's string; other texts stay.
    /// </summary>
    public static void SetControlsText(Control container)
        => SetControlsText(container, container.GetType().Assembly);

    private static void SetControlsText(Control control, Assembly assembly)
    {
        var text = Find(assembly, control.Text);
        if (text != null)
            control.Text = text;
        foreach (Control child in control.Controls)
            SetControlsText(child, assembly);
    }

    private static string Find(Assembly assembly, string code)
    {
        if (string.IsNullOrEmpty(code))
            return null;
        var managers = Managers.GetOrAdd(assembly, a => a.GetManifestResourceNames()
            .Where(n => n.EndsWith(".resources"))
            .Select(n => new ResourceManager(n.Substring(0, n.Length - ".resources".Length), a))
            .ToArray());
        return managers.Select(m => m.GetString(code, CultureInfo.CurrentUICulture)).FirstOrDefault(s => s != null);
    }
}
