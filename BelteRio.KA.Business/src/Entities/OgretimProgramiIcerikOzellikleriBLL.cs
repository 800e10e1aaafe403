using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.KA.Data;
using System.Collections;

namespace BelteRio.KA.Business.Entities
{
    /// <summary>
    /// Business class-> ogretimprogramiicerikozellikleri tablosuna ilişkin veri içerir.
    /// </summary>
    public class OgretimProgramiIcerikOzellikleriBLL : Entity
    {
        #region -Fields-

        /// <summary>
        /// ogretimprogramiicerikozellikleri DAL nesnesi
        /// </summary>
        public static OgretimProgramiIcerikOzellikleriDAL DAL = new OgretimProgramiIcerikOzellikleriDAL();

        /// <summary>
        /// OzellikId alanının değişkeni
        /// </summary>
        private string ozellikId;

        /// <summary>
        /// OzellikAciklama alanının değişkeni
        /// </summary>
        private string ozellikAciklama;

        /// <summary>
        /// OzellikImage alanının değişkeni
        /// </summary>
        private byte[] ozellikImage;

        #endregion

        #region -Properties-

        /// <summary>
        /// OzellikId alanının değişkeni
        /// </summary>
        public string OzellikId
        {
            get
            {
                return ozellikId;
            }
            set
            {
                ozellikId = value;
            }
        }

        /// <summary>
        /// OzellikAciklama alanının değişkeni
        /// </summary>
        public string OzellikAciklama
        {
            get
            {
                return ozellikAciklama;
            }
            set
            {
                ozellikAciklama = value;
            }
        }

        /// <summary>
        /// OzellikImage alanının değişkeni
        /// </summary>
        public byte[] OzellikImage
        {
            get
            {
                return ozellikImage;
            }
            set
            {
                ozellikImage = value;
            }
        }

        #endregion

        #region -Construction-

        /// <summary>
        /// Varsayılan boş oluşturucu
        ///
        /// </summary>
        public OgretimProgramiIcerikOzellikleriBLL()
        {
        }

        /// <summary>
        /// ogretimprogramiicerikozellikleri tablosu alan değerlerini alan oluşturucu
        /// </summary>
        /// <param name="ozellikId">OzellikId değeri</param>
        /// <param name="ozellikAciklama">OzellikAciklama değeri</param>
        /// <param name="ozellikImage">OzellikImage değeri</param>
        public OgretimProgramiIcerikOzellikleriBLL(string ozellikId, string ozellikAciklama, byte[] ozellikImage)
        {
            this.ozellikId = ozellikId;
            this.ozellikAciklama = ozellikAciklama;
            this.ozellikImage = ozellikImage;
        }

        #endregion

        #region -IBusinessEntity Members-

        /// <summary>
        /// DataRow nesnesi içerisindeki kolonların mapping kuralına göre
        /// sınıfın özelliklerine aktarılması
        /// </summary>
        /// <param name="dataRow">Kolonların aktarılacağı data row objesi</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            ozellikId = dataRow[DAL.FIELD_OZELLIKID].ToString();
            ozellikAciklama = dataRow[DAL.FIELD_OZELLIKACIKLAMA].ToString();
            ozellikImage = (byte[])dataRow[DAL.FIELD_OZELLIKIMAGE];
        }

        /// <summary>
        /// Sınıfın özelliklerinin mapping kuralına göre key-value çiftleri 
        /// olarak IDictionary'a dönüştürülmesi
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_OZELLIKID, ozellikId);
            parameters.Add(DAL.FIELD_OZELLIKACIKLAMA, ozellikAciklama);
            parameters.Add(DAL.FIELD_OZELLIKIMAGE, ozellikImage);
            return parameters;
        }

        #endregion

        #region -Virtual Members-

        /// <summary>
        /// Sınıfın üretilmesi için gerekli metod
        /// </summary>
        public override Entity GetInstance()
        {
            return new OgretimProgramiIcerikOzellikleriBLL();
        }

        #endregion

        /// <summary>
        /// ogretimprogramiicerikozellikleri tüm kayıtları
        /// </summary>
        public static DataSet Find()
        {
            return (new OgretimProgramiIcerikOzellikleriDAL()).Find(); ;
        }

        /// <summary>
        /// ogretimprogramiicerikozellikleri tablosundan gelen değer ile uyuşan tekil kayıt
        /// </summary>
        /// <param name="id">Id değeri</param>
        public void Get(string id)
        {
            ConvertToEntity((DataRow)(new OgretimProgramiIcerikOzellikleriDAL()).GetByID(id));
        }

        /// <summary>
        /// Yeni kayıt eklenmesi  ya da var olan kaydın
        /// güncellenmesi -INSERT | UPDATE
        /// </summary>
        public string Save()
        {
            return (new OgretimProgramiIcerikOzellikleriDAL().Save(ConvertToParameterArray()));
        }

        /// <summary>
        /// Param olarak gelen kaydın silinmesi
        /// </summary>
        /// <param name="id">Id alanının değeri</param>
        public void Delete(string id)
        {
            new OgretimProgramiIcerikOzellikleriDAL().Delete(id);
        }

    }
}
