/*
 * Holds one user session log entry: who, from which IP, platform, browser and host, and when it
 * started and ended. Save writes the whole entry through the static LogsDAL and returns the string
 * the DAL produces. EndLOG and LogKISI each send only LogID plus one other value, so LogID must be
 * set before either is called.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
  public class LogsBLL : Entity
  {
    public static LogsDAL DAL = new LogsDAL();
    private string _LogID = string.Empty;
    public string LogID
    {
      get { return _LogID; }
      set { _LogID = value; }
    }

    private string _KisiID = string.Empty;
    public string KisiID
    {
      get { return _KisiID; }
      set { _KisiID = value; }
    }

    private string _SessionIP = string.Empty;
    public string SessionIP
    {
      get { return _SessionIP; }
      set { _SessionIP = value; }
    }

    private DateTime _SessionStart;
    public DateTime SessionStart
    {
      get { return _SessionStart; }
      set { _SessionStart = value; }
    }

    /// <summary>
    /// Null until the session ends. ConvertToParameterArray passes it as null, so an entry saved at
    /// login has no end time.
    /// </summary>
    private DateTime? _SessionEnd = null;
    public DateTime? SessionEnd
    {
      get { return _SessionEnd; }
      set { _SessionEnd = value; }
    }

    private string _Platform = string.Empty;
    public string Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }

    private string _Browser = string.Empty;
    public string Browser
    {
      get { return _Browser; }
      set { _Browser = value; }
    }

    private string _Host = string.Empty;
    public string Host
    {
      get { return _Host; }
      set { _Host = value; }
    }

  

    public static DataSet Find(string kisiID)
    {
      return DAL.Find(kisiID);
    }

    public override void ConvertToEntity(DataRow dataRow)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public override IDictionary ConvertToParameterArray()
    {
      if (this == null) return null;

      IDictionary Parameters = new Dictionary<string, object>();

      Parameters.Add(DAL.FIELD_LOG_ID, LogID);
      Parameters.Add(DAL.FIELD_KISI_ID, KisiID);
      Parameters.Add(DAL.FIELD_SESSIONIP, SessionIP);
      Parameters.Add(DAL.FIELD_SESSIONSTART, SessionStart);
      Parameters.Add(DAL.FIELD_SESSIONEND, SessionEnd);
      Parameters.Add(DAL.FIELD_PLATFORM, Platform);
      Parameters.Add(DAL.FIELD_BROWSER, Browser);
      Parameters.Add(DAL.FIELD_HOST, Host);

      return Parameters;
    }

    /// <summary>
    /// Returns whatever DAL.Save returns, which the caller can store in LogID for the later EndLOG
    /// and LogKISI calls.
    /// </summary>
    public string Save()
    {
      return DAL.Save(ConvertToParameterArray());
    }

    /// <summary>
    /// Sends only LogID and SessionEnd, so SessionEnd should be set beforehand, or null is sent.
    /// </summary>
    public void EndLOG()
    {
      DAL.EndLOG(LogID, SessionEnd);
    }

    /// <summary>
    /// Links a person to an existing log row by LogID, for example when the person becomes known
    /// after Save.
    /// </summary>
    public void LogKISI()
    {
      DAL.LogKISI(LogID, KisiID);
    }

    public override Entity GetInstance()
    {
      throw new Exception("The method or operation is not implemented.");
    }
  }
}
