// Stand-in for Analysis Services' HTTP access point (msmdpump.dll): no analysis server runs here.
// It answers the XMLA requests (SOAP in plain XML) that the real AdomdClient sends: a Discover with
// a rowset (one data source; no properties), the start of a session with a session, and an MDX
// statement with a tabular cellset computed from the database. The cube that the statement names
// after FROM is the procedure PRC_OLAP_<cube> (db/613_olap.sql), called with the keys of the
// statement's members (&[key], braces taken off) in their order; the procedure names its columns
// as the cellset names them ([Measures].[...], [...].[MEMBER_CAPTION]).
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace msmdpump
{
    public class XmlaPump : IHttpHandler
    {
        private const string XMLA = "urn:schemas-microsoft-com:xml-analysis";

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("x", XMLA);
            XmlNode statement = request.SelectSingleNode("//x:Statement", ns);
            XmlNode requestType = request.SelectSingleNode("//x:RequestType", ns);

            context.Response.ContentType = "text/xml";
            XmlWriter w = XmlWriter.Create(context.Response.Output, new XmlWriterSettings { OmitXmlDeclaration = true });
            w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
            if (request.SelectSingleNode("//x:BeginSession", ns) != null)
            {
                w.WriteStartElement("soap", "Header", null);
                w.WriteStartElement("Session", XMLA);
                w.WriteAttributeString("SessionId", Guid.NewGuid().ToString());
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteStartElement("soap", "Body", null);
            w.WriteStartElement(statement == null ? "DiscoverResponse" : "ExecuteResponse", XMLA);
            w.WriteStartElement("return", XMLA);
            if (statement == null)
            {
                DataTable rowset = new DataTable();
                if (requestType != null && requestType.InnerText == "DISCOVER_DATASOURCES")
                {
                    foreach (string column in new string[] { "DataSourceName", "DataSourceInfo", "ProviderName", "ProviderType", "AuthenticationMode" })
                        rowset.Columns.Add(column);
                    rowset.Rows.Add("BelteRio", "BelteRio", "msmdpump", "MDP", "Unauthenticated");
                }
                writeRowset(w, rowset);
            }
            else if (statement.InnerText.Trim().Length == 0)
            {
                w.WriteStartElement("root", XMLA + ":empty");
                w.WriteEndElement();
            }
            else
                writeRowset(w, cellset(statement.InnerText));
            w.WriteEndDocument();
            w.Flush();
        }

        private static DataTable cellset(string mdx)
        {
            string cube = Regex.Match(mdx, @"FROM\s*\[([^\]]+)\]", RegexOptions.IgnoreCase).Groups[1].Value;
            MatchCollection keys = Regex.Matches(mdx, @"&\[((?:[^\]]|\]\])*)\]");
            object[] values = new object[keys.Count];
            for (int i = 0; i < keys.Count; i++)
                values[i] = keys[i].Groups[1].Value.Replace("]]", "]").Trim('{', '}');
            return DatabaseFactory.CreateDatabase().ExecuteDataSet("PRC_OLAP_" + cube, values).Tables[0];
        }

        // A tabular rowset: its XSD schema names each column (sql:field) and its element, then a
        // row element for each row.
        private static void writeRowset(XmlWriter w, DataTable table)
        {
            const string ROWSET = XMLA + ":rowset", XSD = "http://www.w3.org/2001/XMLSchema", SQL = "urn:schemas-microsoft-com:xml-sql";
            w.WriteStartElement("root", ROWSET);
            w.WriteAttributeString("xmlns", "xsd", null, XSD);
            w.WriteAttributeString("xmlns", "sql", null, SQL);
            w.WriteStartElement("schema", XSD);
            w.WriteAttributeString("targetNamespace", ROWSET);
            w.WriteAttributeString("elementFormDefault", "qualified");
            w.WriteStartElement("element", XSD);
            w.WriteAttributeString("name", "root");
            w.WriteStartElement("complexType", XSD);
            w.WriteStartElement("sequence", XSD);
            w.WriteAttributeString("minOccurs", "0");
            w.WriteAttributeString("maxOccurs", "unbounded");
            w.WriteStartElement("element", XSD);
            w.WriteAttributeString("name", "row");
            w.WriteAttributeString("type", "row");
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteStartElement("complexType", XSD);
            w.WriteAttributeString("name", "row");
            w.WriteStartElement("sequence", XSD);
            foreach (DataColumn column in table.Columns)
            {
                w.WriteStartElement("element", XSD);
                w.WriteAttributeString("field", SQL, column.ColumnName);
                w.WriteAttributeString("name", XmlConvert.EncodeLocalName(column.ColumnName));
                w.WriteAttributeString("type", "xsd:string");
                w.WriteAttributeString("minOccurs", "0");
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            foreach (DataRow row in table.Rows)
            {
                w.WriteStartElement("row", ROWSET);
                foreach (DataColumn column in table.Columns)
                    if (row[column] != DBNull.Value)
                        w.WriteElementString(XmlConvert.EncodeLocalName(column.ColumnName), ROWSET, Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
