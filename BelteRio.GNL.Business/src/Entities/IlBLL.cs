/*
 * Holds a lookup record made of an integer ID and a name. ConvertToEntity fills it from a DataRow,
 * and ConvertToParameterArray turns it back into a dictionary keyed by column names. Those column
 * names come from the one static IlDAL shared by all instances, and the static Find and Get read
 * through DAL cast to LookupDAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
  public class IlBLL : Entity
  {
    public static IlDAL DAL = new IlDAL();
    private int ilID;
    public int IlID
    {
      get { return ilID; }
      set { ilID = value; }
    }

    private string ilAdi = string.Empty;
    public string IlAdi
    {
      get { return ilAdi; }
      set { ilAdi = value; }
    }

    public IlBLL()
    {
    }
 
    public IlBLL(int ilid, string iladi)
    {
      IlID = ilid;
      IlAdi = iladi;
    }

    public static DataSet Find()
    {
      return ((LookupDAL)DAL).Find();
    }

    public static DataRow Get(string ilID)
    {
      // Convert.ToInt32 returns 0 for a null string and throws FormatException for non-numeric
      // text, so callers must pass the ID as digits.
      return ((LookupDAL)DAL).Get(Convert.ToInt32(ilID));
    }

    public override void ConvertToEntity(DataRow dataRow)
    {
      if (dataRow == null) return;

      IlID = Convert.ToInt32(dataRow[DAL.FIELD_IL_ID]);
      IlAdi = dataRow[DAL.FIELD_ILADI].ToString();

    }

    public override IDictionary ConvertToParameterArray()
    {
      IDictionary Parameters = new Dictionary<string, object>();

      Parameters.Add(DAL.FIELD_IL_ID, IlID);
      Parameters.Add(DAL.FIELD_ILADI, IlAdi);

      return Parameters;

    }

    public override Entity GetInstance()
    {
      return new IlBLL();
    }
  }
}
