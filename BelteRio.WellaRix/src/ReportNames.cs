// ReportNames: the names of the report server's reports, as the pages append them to the report
// folder ("/BelteRio.OD.Reports/" + ReportNames.X). No source of it was shipped; written from its
// callers (SinavKazanimAnalizi), each report's name is the member's name.
public class ReportNames
{
    public const string SinavSinifKazanimAnalizi = "SinavSinifKazanimAnalizi";
    public const string SinavOkulKazanimAnalizi = "SinavOkulKazanimAnalizi";
    public const string SinavKazanimAnalizi = "SinavKazanimAnalizi";
    public const string SinavOgrenciKazanimAnalizi = "SinavOgrenciKazanimAnalizi";
}
