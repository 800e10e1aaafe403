// Texts: the resource keys of page texts, named as the pages use them
// (ResourceManager.GetString(Texts.X)). No source of it was shipped; written from its callers
// (SinavKazanimAnalizi), each key's value is its own name.
public class Texts
{
    public const string SinavKazanimAnalizi_SinavSinifKazanimAnalizi = "SinavKazanimAnalizi_SinavSinifKazanimAnalizi";
    public const string SinavKazanimAnalizi_SinavOkulKazanimAnalizi = "SinavKazanimAnalizi_SinavOkulKazanimAnalizi";
    public const string SinavKazanimAnalizi_SinavKazanimAnalizi = "SinavKazanimAnalizi_SinavKazanimAnalizi";
    public const string SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi = "SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi";
}
