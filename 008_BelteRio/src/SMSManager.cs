// Site helper class written from its one caller (SinavPuanHesaplama.ascx.cs). The SMS gateway the
// original sent through is not part of this installation, so nothing is sent: sendSms returns the
// message the caller shows, saying how many SMS were not sent.
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

public class SMSManager
{
    public string sendSms(string kurumID, SMSMesajTipleri mesajTipi, List<PhoneItem> phoneItems, MesajGonderimTipleri gonderimTipi)
    {
        return ResourceManager.GetString("SMSManager_SmsServisiYok") + " (" + phoneItems.Count + ")";
    }
}
