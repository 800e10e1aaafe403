using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Web;
using System.Web.Compilation;
using System.Xml.Linq;

namespace BelteRio.WellaRix
{
    /// <summary>
    /// The site's global resources (HttpContext.GetGlobalResourceObject, which ResourceManager
    /// calls with class keys such as "Resource_TR"), read from ~/App_Data/Resources/{classKey}.resx.
    /// Web.config's globalization resourceProviderFactoryType names it: under Mono, App_GlobalResources
    /// is compiled with warnings as errors against every assembly in bin, and two of them
    /// (System.Threading.Tasks.Extensions, SkiaSharp) redefine mscorlib types (CS1685). A key with
    /// no entry gives null, so ResourceManager falls back to the key.
    /// </summary>
    public class ResxResourceProviderFactory : ResourceProviderFactory
    {
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            // Mono hands the key on as "Resources." + classKey.
            return new Provider(HttpRuntime.AppDomainAppPath + "App_Data/Resources/" + classKey.Substring(classKey.LastIndexOf('.') + 1) + ".resx");
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            return new Provider(null);
        }

        private class Provider : IResourceProvider, IResourceReader
        {
            private readonly Dictionary<string, string> entries = new Dictionary<string, string>();

            public Provider(string path)
            {
                if (path != null && File.Exists(path))
                    foreach (XElement data in XDocument.Load(path).Root.Elements("data"))
                        entries[(string)data.Attribute("name")] = (string)data.Element("value");
            }

            public object GetObject(string resourceKey, CultureInfo culture)
            {
                string value;
                return entries.TryGetValue(resourceKey, out value) ? value : null;
            }

            public IResourceReader ResourceReader
            {
                get { return this; }
            }

            public IDictionaryEnumerator GetEnumerator()
            {
                return new Hashtable(entries).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public void Close()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
