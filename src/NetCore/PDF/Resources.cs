/*
 * Loads files embedded in the assembly for a company. The resource name is built as this
 * namespace, then "Resources", the company enum name and the file name, joined by dots. GetText
 * returns an empty string and GetBinary returns null when nothing is found. GetStream and
 * MyResource return the open stream for the caller to dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ValraLin.NetCore.PDF
{
    internal class Resources
    {
        public static string GetText(Models.SelectedCompany company, string filename)
        {
            using (var ms = MyResource(company, filename))
            {
                if (ms == null)
                {
                    return string.Empty;
                }

                using var sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        public static byte[]? GetBinary(Models.SelectedCompany company, string filename)
        {
            using var ms = MyResource(company, filename);
            if (ms == null)
                return null;
            using var me = new MemoryStream();
            ms.CopyTo(me);
            return me.ToArray();
        }

        public static Stream? GetStream(Models.SelectedCompany company, string filename)
            => MyResource(company, filename);
        public static Stream? MyResource(Models.SelectedCompany company, string filename)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources));
            if (assembly is null)
            {
                return null;
            }

            var classNamespace = typeof(Resources).Namespace;
            var resource = "Resources";
            var file = $"{classNamespace}.{resource}.{company}.{filename}";
            var ret = assembly.GetManifestResourceStream(file);
            // On a miss, every embedded resource name is written to the debug output to help match
            // the expected name.
            if (ret is null)
            {
                var resources = assembly.GetManifestResourceNames();
                Debug.WriteLine(string.Join(Environment.NewLine, resources));
            }

            return ret;
        }
    }
}
