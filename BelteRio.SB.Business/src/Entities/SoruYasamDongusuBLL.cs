/*
 * Records one life-cycle step of a question: its status, date, description, usage place and user.
 * ConvertToEntity and ConvertToParameterArray take column names from the static DAL's FIELD_
 * constants, so the two directions match. save, Find and the daily-questions query each build
 * their own SoruYasamDongusuDAL. save writes inside a transaction that the caller supplies and
 * keeps.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;

using BelteRio.GNL.Business;
using System.Data.Common;

namespace BelteRio.SB.Business.Entities
{
    public class SoruYasamDongusuBLL : Entity
    {
        /// <summary>
        /// This instance is shared by every object of the class; ConvertToEntity and
        /// ConvertToParameterArray use only its column-name constants.
        /// </summary>
        public static SoruYasamDongusuDAL DAL = new SoruYasamDongusuDAL();

        #region Properties

        private string _SoruYasamDongusuID = string.Empty;
		public string SoruYasamDongusuID
		{
			get { return _SoruYasamDongusuID; }
			set 
			{
                _SoruYasamDongusuID = value; 
			}
		}

        private string _SoruID = string.Empty;
		public string SoruID
		{
			get { return _SoruID; }
			set 
			{
                _SoruID = value; 
			}
		}

        /// <summary>
        /// A new instance starts at HazirlamaAsamasinda, so a step saved without setting the status
        /// carries that value.
        /// </summary>
        private SoruYasamDongusuDurumlari _SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.HazirlamaAsamasinda;
		public SoruYasamDongusuDurumlari SoruYasamDongusuDurumID
		{
			get { return _SoruYasamDongusuDurumID; }
			set 
			{
                _SoruYasamDongusuDurumID = value; 
			}
		}
        /// <summary>
        /// If Tarih is never set, it stays DateTime.MinValue and ConvertToParameterArray sends it
        /// that way.
        /// </summary>
        private DateTime _Tarih;
		public DateTime Tarih
		{
			get { return _Tarih; }
			set 
			{
                _Tarih = value; 
			}
		}

        private string _Aciklama = string.Empty;
		public string Aciklama
		{
			get { return _Aciklama; }
			set 
			{
                _Aciklama = value; 
			}
		}

        private string _SoruKullanimYeriID = string.Empty;
		public string SoruKullanimYeriID
		{
			get { return _SoruKullanimYeriID; }
			set 
			{
                _SoruKullanimYeriID = value; 
			}
		}

        private string _UserID = string.Empty;
		public string UserID
		{
			get { return _UserID; }
			set 
			{
                _UserID = value; 
			}
		}
		#endregion

        #region Class Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
                SoruYasamDongusuID = dataRow[DAL.FIELD_SORUYASAMDONGUSUID].ToString();
                SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            // The value is first unboxed as short, so the column must hold a boxed Int16; an Int32
            // or DBNull value throws InvalidCastException before the enum cast is reached.
            SoruYasamDongusuDurumID = (SoruYasamDongusuDurumlari)(short)dataRow[DAL.FIELD_SORUYASAMDONGUSUDURUMID];
            // This is a direct unbox, so the column must hold a DateTime; DBNull throws
            // InvalidCastException.
            Tarih = (DateTime)dataRow[DAL.FIELD_TARIH];
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
            SoruKullanimYeriID = dataRow[DAL.FIELD_SORUKULLANIMYERIID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string,object>();

                parameters.Add(DAL.FIELD_SORUYASAMDONGUSUID, SoruYasamDongusuID);
                parameters.Add(DAL.FIELD_SORUID, SoruID);
            // The status goes in as the enum value, not as the short it was read from.
            parameters.Add(DAL.FIELD_SORUYASAMDONGUSUDURUMID, SoruYasamDongusuDurumID);
            parameters.Add(DAL.FIELD_TARIH, Tarih);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);
            parameters.Add(DAL.FIELD_SORUKULLANIMYERIID, SoruKullanimYeriID);
            parameters.Add(DAL.FIELD_USERID, UserID);

            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SoruYasamDongusuBLL();
        }

        #endregion
        #region db islemleri
        /// <summary>
        /// Runs the DAL save under the given transaction and leaves commit or rollback to the
        /// caller.
        /// </summary>
        public void save(DbTransaction dbTransaction)
        {
            new SoruYasamDongusuDAL().Save(ConvertToParameterArray(), dbTransaction);
        }
        public static DataSet Find(string soruId)
        {
            return new SoruYasamDongusuDAL().Find(soruId);
        }
        #endregion
        #region Logic
        /// <summary>
        /// Uses no instance state, and passes the nullable dates through unchanged, null included.
        /// </summary>
        public DataSet SoruYasamDongusuFindByUserIdForDailyQuestions(string userId, DateTime? firstDate, DateTime? lastDate)
        {
            return new SoruYasamDongusuDAL().SoruYasamDongusuFindByUserIdForDailyQuestions(userId, firstDate, lastDate);
        }
        #endregion
        public SoruYasamDongusuBLL()
            : base()
        {
        }

        
    }
}
