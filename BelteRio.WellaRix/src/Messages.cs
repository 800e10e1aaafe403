// Messages: the resource keys of common messages, named as the pages use them
// (ResourceManager.GetString(Messages._BasariliKayit), bMessageBox.showMessage(Messages.X)).
// No source of it was shipped; written from its callers, each key's value is its own name.
public class Messages
{
    public const string _BasariliKayit = "_BasariliKayit";
    public const string SinifSelector_SecimMsg = "SinifSelector_SecimMsg";
}
