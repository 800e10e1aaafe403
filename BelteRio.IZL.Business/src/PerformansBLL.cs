/*
 * Groups many read-only performance queries behind one business-layer Entity, each a single-line
 * pass-through to the shared static PerformansDAL. Every query method returns the DAL's DataSet
 * unchanged and adds no checks, so null ids, empty strings and undefined enum values reach the
 * data layer as given. Keys combine kurumID, okulID, sinifID, dersID, ogrenciID, userID, sinavID,
 * sinavOgrenciID and an EgitimYillari year. Wherever isOkulSirali appears, it is forwarded
 * untouched.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.IZL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;

namespace BelteRio.IZL.Business
{
    public class PerformansBLL : Entity
    {
        /// <summary>
        /// Created once when the type initializes and shared by every PerformansBLL instance.
        /// Because the field is public and not readonly, assigning it redirects all callers at
        /// once.
        /// </summary>
        public static PerformansDAL DAL = new PerformansDAL();


        public DataSet SinavOgrenciBasarisi_FindBySinavOgrenciID(string sinavOgrenciID)
        {
            return DAL.SinavOgrenciBasarisi_FindBySinavOgrenciID(sinavOgrenciID);
        }

        /// <summary>
        /// Whatever effect isOkulSirali has is applied in the data layer, not here. The three
        /// string ids must keep the order sinavID, okulID, sinifID.
        /// </summary>
        public DataSet SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID(string sinavID, string okulID, string sinifID, bool isOkulSirali)
        {
            return DAL.SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID(sinavID, okulID, sinifID, isOkulSirali);
        }

        public DataSet SinavSinifBasarilari_FindBySinavIDOkulID(string sinavID, string okulID, bool isOkulSirali)
        {
            return DAL.SinavSinifBasarilari_FindBySinavIDOkulID(sinavID, okulID, isOkulSirali);
        }

        /// <summary>
        /// sinavTurID is a SinavTurleri enumeration. An integer cast to it that matches no defined
        /// member is not rejected before the call.
        /// </summary>
        public DataSet FindGenelSinavBasarilari_ByKurumID(string kurumID, bool isOkulSirali, SinavTurleri sinavTurID)
        {
            return DAL.FindGenelSinavBasarilari_ByKurumID(kurumID, isOkulSirali, sinavTurID);
        }

        public DataSet FindOkulSinavBasarilari_ByOkulID(string okulID, SinavTurleri sinavTurID)
        {
            return DAL.FindOkulSinavBasarilari_ByOkulID(okulID, sinavTurID);
        }

        /// <summary>
        /// Parameter order is ogrenciID, dersID, egitimYili, the same as the DAL method. The two
        /// string ids compile if swapped, so keep this order.
        /// </summary>
        public DataSet OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID(string ogrenciID, string dersID, EgitimYillari egitimYili)
        {
            return DAL.OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID(ogrenciID, dersID, egitimYili);
        }
        public DataSet FindOgrenciDersleri_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            return DAL.FindOgrenciDersleri_ByOgrenciIDEgitimYiliID(ogrenciID, egitimYili);
        }
        public DataSet OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            return DAL.OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID(ogrenciID, egitimYili);
        }

        /// <summary>
        /// Takes the same ogrenciID and egitimYili pair as the two methods above but calls a
        /// separate DAL query.
        /// </summary>
        public DataSet OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            return DAL.OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID(ogrenciID, egitimYili);
        }

        public DataSet FindSinifDersBasarilari_BySinifIDEgitimYiliID(string sinifID, EgitimYillari egitimYili, bool isOkulSirali)
        {
            return DAL.FindSinifDersBasarilari_BySinifIDEgitimYiliID(sinifID, egitimYili, isOkulSirali);
        }

        public DataSet FindSinifOgrencileri_BySinifIDEgitimYiliID(string sinifID, EgitimYillari egitimYili, bool isOkulSirali)
        {
            return DAL.FindSinifOgrencileri_BySinifIDEgitimYiliID(sinifID, egitimYili, isOkulSirali);
        }

        /// <summary>
        /// The parameter named EgitimYili starts with a capital letter, unlike its siblings. It is
        /// still an EgitimYillari value and is forwarded as is.
        /// </summary>
        public DataSet FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(string okulID, EgitimYillari EgitimYili)
        {
            return DAL.FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(okulID, EgitimYili);
        }

        /// <summary>
        /// Adds a Seviyeler filter on top of the okulID and EgitimYili keys used by the previous
        /// method.
        /// </summary>
        public DataSet FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID(string okulID, EgitimYillari EgitimYili, Seviyeler seviye)
        {
            return DAL.FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID(okulID, EgitimYili, seviye);
        }

        /// <summary>
        /// sinifID sits third, between dersID and egitimYili. Swapping any of the three string ids
        /// would compile but query the wrong keys.
        /// </summary>
        public DataSet FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID(string okulID, string dersID, string sinifID, EgitimYillari egitimYili)
        {
            return DAL.FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID(okulID, dersID, sinifID, egitimYili);
        }

        public DataSet FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID(string okulID, string dersID, EgitimYillari egitimYili)
        {
            return DAL.FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID(okulID, dersID, egitimYili);
        }

        /// <summary>
        /// This and the next two methods widen the key step by step: okulID alone, then okulID with
        /// dersID, then both plus an education year.
        /// </summary>
        public DataSet FindOkulDersBasarilari_ByOkulID(string okulID)
        {
            return DAL.FindOkulDersBasarilari_ByOkulID(okulID);
        }

        public DataSet FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID(string okulID, string dersID)
        {
            return DAL.FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID(okulID, dersID);
        }

        public DataSet FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID(string okulID, string dersID, EgitimYillari egitimYili)
        {
            return DAL.FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID(okulID, dersID, egitimYili);
        }

        /// <summary>
        /// Here sinifID comes after egitimYili, whereas the class-level sinav method above takes it
        /// before. Check the order when calling.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID(string okulID, string dersID, EgitimYillari egitimYili, string sinifID, bool isOkulSirali)
        {
            return DAL.FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID(okulID, dersID, egitimYili, sinifID, isOkulSirali);
        }

        /// <summary>
        /// Keyed by userID rather than ogrenciID, with userID passed last.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID(string dersID, EgitimYillari egitimYili, string userID)
        {
            return DAL.FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID(dersID, egitimYili, userID);
        }

        /// <summary>
        /// Takes no arguments, so the data layer alone decides which rows come back.
        /// </summary>
        public DataSet Find()
        {
            return DAL.Find();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
