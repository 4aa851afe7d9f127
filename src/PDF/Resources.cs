/*
 * Reads files embedded in this assembly under a per-company resource folder, as text, bytes or a
 * raw stream.
 */
using System.Reflection;

namespace ValraLin.PDF;

internal class Resources
{
    public static string GetText(SelectedCompany company, string filename)
    {
        using var stream = MyResource(company, filename);
        // A missing resource gives an empty string here, null from GetBinary and GetStream.
        if (stream == null) return string.Empty;
        using StreamReader reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }

    public static byte[]? GetBinary(SelectedCompany company, string filename)
    {
        using Stream? input = MyResource(company, filename);
        if (input == null) return null;
        using var output = new MemoryStream();
        input.CopyTo(output);
        return output.ToArray();
    }

    public static Stream? GetStream(SelectedCompany company, string filename)
    {
        return MyResource(company, filename);
    }

    public static Stream? MyResource(SelectedCompany company, string filename)
    {
        var assembly = Assembly.GetAssembly(typeof(Resources));
        var assemblyName = assembly?.GetName().Name;
        var folderName = "Resources";
        // Manifest names join with dots. For an assembly named Lib, company ValraLin and file
        // Logo.png, the name is Lib.Resources.ValraLin.Logo.png.
        var name = $"{assemblyName}.{folderName}.{company}.{filename}";
        return assembly?.GetManifestResourceStream(name);
    }
}
