/*
 * Represents a content node with a parent id, an order value and binary content, plus three child
 * lists of Ozellikleri, Dugumleri and Zamanlari entries. Single-row load and save go through the
 * static DAL by way of ConvertToEntity and ConvertToParameterArray. The static list Save is the
 * multi-table write path. In one transaction it saves each content row, calls
 * DeleteOzellikZamanDugumByIliskiIcerikId for that content, and then writes the three child lists
 * through their own static Save methods. It commits only after every item succeeds. DeleteXml
 * removes a batch of contents, described as XML, in its own transaction.
 */
using System;
using System.Collections;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

namespace BelteRio.KA.Business.Entities
{
    [Serializable]
    public class OgretimProgramiIliskiIcerikleriBLL : Entity
    {
        //******_PRIVATE_MEMBERS_START_*************
        private string iliskiIcerikId;
        private string parentIliskiIcerikId;
        private int iliskiIcerikSira;
        private byte[] iliskiIcerik;
        /// <summary>
        /// ConvertToEntity never fills these child lists. They stay null until a getter creates an
        /// empty one or a setter assigns one.
        /// </summary>
        private List<OgretimProgramiIliskiIcerikOzellikleriBLL> ogretimProgramiIliskiIcerikOzellikleriBlls;
        private List<OgretimProgramiIliskiIcerikDugumleriBLL> ogretimProgramiIliskiIcerikDugumleriBlls;
        private List<OgretimProgramiIliskiIcerikZamanlariBLL> ogretimProgramiIliskiIcerikZamanlariBlls;
        //******_PRIVATE_MEMBERS_END_*************

        public static OgretimProgramiIliskiIcerikleriDAL DAL = new OgretimProgramiIliskiIcerikleriDAL();

        public string IliskiIcerikId
        {
            get { return iliskiIcerikId; }
            set { iliskiIcerikId = value; }
        }

        public string ParentIliskiIcerikId
        {
            get { return parentIliskiIcerikId; }
            set { parentIliskiIcerikId = value; }
        }

        public int IliskiIcerikSira
        {
            get { return iliskiIcerikSira; }
            set { iliskiIcerikSira = value; }
        }

        public byte[] IliskiIcerik
        {
            get { return iliskiIcerik; }
            set { iliskiIcerik = value; }
        }

        public List<OgretimProgramiIliskiIcerikOzellikleriBLL> OgretimProgramiIliskiIcerikOzellikleriBlls
        {
            get
            {
                // The list is created empty on first read, so the static Save can hand it to the
                // child Save without a null check. If the setter is given null, the next read
                // replaces it with a new empty list.
                if (ogretimProgramiIliskiIcerikOzellikleriBlls == null)
                    ogretimProgramiIliskiIcerikOzellikleriBlls = new List<OgretimProgramiIliskiIcerikOzellikleriBLL>();
                return ogretimProgramiIliskiIcerikOzellikleriBlls;
            }
            set { ogretimProgramiIliskiIcerikOzellikleriBlls = value; }
        }

        public List<OgretimProgramiIliskiIcerikDugumleriBLL> OgretimProgramiIliskiIcerikDugumleriBlls
        {
            get
            {
                if (ogretimProgramiIliskiIcerikDugumleriBlls == null)
                    ogretimProgramiIliskiIcerikDugumleriBlls = new List<OgretimProgramiIliskiIcerikDugumleriBLL>();
                return ogretimProgramiIliskiIcerikDugumleriBlls;
            }
            set { ogretimProgramiIliskiIcerikDugumleriBlls = value; }
        }

        public List<OgretimProgramiIliskiIcerikZamanlariBLL> OgretimProgramiIliskiIcerikZamanlariBlls
        {
            get
            {
                if (ogretimProgramiIliskiIcerikZamanlariBlls == null)
                    ogretimProgramiIliskiIcerikZamanlariBlls = new List<OgretimProgramiIliskiIcerikZamanlariBLL>();
                return ogretimProgramiIliskiIcerikZamanlariBlls;
            }
            set { ogretimProgramiIliskiIcerikZamanlariBlls = value; }
        }

        //******_CTOR_START_*************

        public OgretimProgramiIliskiIcerikleriBLL()
        {
        }

        public OgretimProgramiIliskiIcerikleriBLL(string iliskiIcerikId, string parentIliskiIcerikId, int iliskiIcerikSira, byte[] iliskiIcerik)
        {
            this.iliskiIcerikId = iliskiIcerikId;
            this.parentIliskiIcerikId = parentIliskiIcerikId;
            this.iliskiIcerikSira = iliskiIcerikSira;
            this.iliskiIcerik = iliskiIcerik;
        }

        //******_CTOR_END_*************

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;
            iliskiIcerikId = dataRow[DAL.FIELD_ILISKIICERIKID].ToString();
            parentIliskiIcerikId = dataRow[DAL.FIELD_PARENTILISKIICERIKID].ToString();
            // These are direct casts, so the columns must already hold an int and a byte[], and
            // DBNull throws InvalidCastException. The string columns above differ: ToString turns
            // DBNull into an empty string.
            iliskiIcerikSira = (int)dataRow[DAL.FIELD_ILISKIICERIKSIRA];
            iliskiIcerik = (byte[])dataRow[DAL.FIELD_ILISKIICERIK];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, Object>();
            parameterArray.Add(DAL.FIELD_ILISKIICERIKID, iliskiIcerikId);
            parameterArray.Add(DAL.FIELD_PARENTILISKIICERIKID, parentIliskiIcerikId);
            parameterArray.Add(DAL.FIELD_ILISKIICERIKSIRA, iliskiIcerikSira);
            parameterArray.Add(DAL.FIELD_ILISKIICERIK, iliskiIcerik);
            return parameterArray;
        }

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskiIcerikleriBLL();
        }

        public DataSet Find()
        {
            return DAL.Find();
        }

        public void Get(string id)
        {
            ConvertToEntity(DAL.GetByID(id));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Same as Save() but enlisted in the caller's transaction. The static list Save uses this
        /// to keep every row in one unit.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        public static void Save(List<OgretimProgramiIliskiIcerikleriBLL> ogretimProgramiIliskiIcerikleriBlls)
        {
            // One transaction covers the whole list. A failure on any content or child rolls back
            // all of them, including items saved earlier in the loop. An empty list commits with
            // no writes.
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    foreach (OgretimProgramiIliskiIcerikleriBLL icerikBll in ogretimProgramiIliskiIcerikleriBlls)
                    {
                        // The string returned here is not used. The delete and the child saves
                        // that follow key on IliskiIcerikId as it was already set on the object.
                        icerikBll.Save(transaction);
                        // For each content this runs after its row is saved and before the three
                        // child saves. Keep that order so the child lists are written after the
                        // delete, not before it.
                        DeleteOzellikZamanDugumByIliskiIcerikId(icerikBll.IliskiIcerikId, transaction);
                        OgretimProgramiIliskiIcerikOzellikleriBLL.Save(icerikBll.OgretimProgramiIliskiIcerikOzellikleriBlls, transaction);
                        OgretimProgramiIliskiIcerikDugumleriBLL.Save(icerikBll.OgretimProgramiIliskiIcerikDugumleriBlls, transaction);
                        OgretimProgramiIliskiIcerikZamanlariBLL.Save(icerikBll.OgretimProgramiIliskiIcerikZamanlariBlls, transaction);
                    }
                    // Reached only when every content and its children were written without an
                    // exception.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back and then rethrows, so the caller still sees the failure; the
                    // using block disposes the transaction either way.
                    transaction.Rollback();
                    throw ex;
                }
            }
        }

        public void Delete(string id)
        {
            DAL.Delete(id);
        }

        public static void DeleteOzellikZamanDugumByIliskiIcerikId(string iliskiIcerikId, DbTransaction transaction)
        {
            // Runs inside the caller's transaction and never commits it, so it only takes effect
            // as part of a larger unit such as the static Save.
            DAL.DeleteOzellikZamanDugumByIliskiIcerikId(iliskiIcerikId, transaction);
        }

        public static void DeleteXml(List<OgretimProgramiIliskiIcerikleriBLL> ogretimProgramiIliskiIcerikleriBlls)
        {
            // The XML is built before the transaction opens, so a conversion error throws without
            // starting one.
            string xml = KA_XMLConverter.MakeXmlForOgretimProgramiIliskiIcerikleri(ogretimProgramiIliskiIcerikleriBlls);
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // The whole batch is deleted in one DAL call and then committed together or
                    // rolled back together.
                    DAL.DeleteXml(xml, transaction);
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
        }
    }
}
