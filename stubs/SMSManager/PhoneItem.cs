// Stand-in for the SMS gateway client's item (stubs/SMSManager): one student's SMS, the number of
// the chosen recipient (only one of the GSM fields is set) and the message text.
using System;

public class PhoneItem
{
    public string Mesaj;
    public string OgrenciNumarasi;
    public string Adi;
    public string Soyadi;
    public string SinifKodu;
    public string OgrenciGSM = string.Empty;
    public string AnneGSM = string.Empty;
    public string BabaGSM = string.Empty;
    public string VeliGSM = string.Empty;

    public PhoneItem(string mesaj, string ogrenciNumarasi, string adi, string soyadi, string sinifKodu)
    {
        Mesaj = mesaj;
        OgrenciNumarasi = ogrenciNumarasi;
        Adi = adi;
        Soyadi = soyadi;
        SinifKodu = sinifKodu;
    }
}
