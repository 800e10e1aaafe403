// Stand-in for the SMS gateway's client (SinavPuanHesaplama.ascx.cs sends the exam results through
// it): the gateway is not part of this installation, so nothing is sent. What it is given is
// written as a text file into the folder that the "SmsPickupDirectory" setting names
// (site-relative): a line with the institution, message type and recipient type, then one line a
// message, "<number>\t<text>"; it answers SMSManager_SUCCESS.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web.Hosting;
using BelteRio.GNL.Enumeration;

public class SMSManager
{
    public string sendSms(string kurumID, SMSMesajTipleri mesajTipi, List<PhoneItem> phoneItems, MesajGonderimTipleri gonderimTipi)
    {
        StringBuilder kayit = new StringBuilder(kurumID + "\t" + mesajTipi + "\t" + gonderimTipi + "\n");
        foreach (PhoneItem item in phoneItems)
            kayit.Append(item.OgrenciGSM + item.AnneGSM + item.BabaGSM + item.VeliGSM + "\t" + item.Mesaj + "\n");
        string klasor = Directory.CreateDirectory(HostingEnvironment.MapPath(ConfigurationManager.AppSettings["SmsPickupDirectory"])).FullName;
        File.WriteAllText(Path.Combine(klasor, Guid.NewGuid() + ".txt"), kayit.ToString());
        return "SMSManager_SUCCESS";
    }
}
