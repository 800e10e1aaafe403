// Stand-in for the XmlDocService web-service proxy under BelteRio.WellaRix.ws.k12kds.com (the
// maker's version service): it is not reached from here, so it answers that there is no newer
// version (an empty message).
namespace BelteRio.WellaRix.ws.k12kds.com
{
    public class XmlDocService
    {
        public string GetOpenProgramMessage(string kurumKodu, string version)
        {
            return string.Empty;
        }
    }
}
