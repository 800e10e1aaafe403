// Stand-in for Microsoft.Reporting.WebForms.ReportParameter (ReportViewer library, not served by any
// registry): a named report parameter with its values, as the code builds and reads it.
using System;
using System.Collections.Specialized;

namespace Microsoft.Reporting.WebForms
{
    [Serializable]
    public sealed class ReportParameter
    {
        private string name;
        private StringCollection values = new StringCollection();

        public ReportParameter(string name, string value)
        {
            this.name = name;
            this.values.Add(value);
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public StringCollection Values
        {
            get { return values; }
        }
    }
}
