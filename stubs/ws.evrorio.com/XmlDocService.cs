// Stand-in for the XmlDocService web-service proxy under BelteRio.WellaRix.ws.evrorio.com (the
// maker's curriculum service): it is not reached from here, so it offers no new curricula (a data
// set without tables) and refuses to hand one over.
using System;
using System.Data;
using System.Xml;

namespace BelteRio.WellaRix.ws.evrorio.com
{
    public class XmlDocService
    {
        public DataSet FindNewOgretimProgramlari(int egitimYili, int okulGrubu, string xmlDersHavuzlari)
        {
            return new DataSet();
        }

        public XmlNode FindNewOgretimProgramiBilgileriForXmlWebServices(string ogretimProgramiId)
        {
            throw new InvalidOperationException("The curriculum web service is not reachable here; curriculum " + ogretimProgramiId + " cannot be fetched.");
        }
    }
}
