/*
 * Maps a row with an ID, a year ID, a name, start and end dates and a KursTipleri value to an
 * object, and back to a dictionary of parameters keyed by column name. Get loads this instance by
 * ID through ConvertToEntity. Save sends ConvertToParameterArray's output to a new data-access
 * object and returns nothing to its caller. The Find methods only forward their arguments and
 * return the data layer's DataSet, never touching instance state. The static DAL supplies only
 * column names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.DRS.Data;
using BelteRio.GNL.Enumeration;
using FENRARIO.WEBDershane.Data; 
using FENRARIO.WEBDershane.Enumaration;

namespace FENRARIO.WEBDershane.Business
{
    public class DersProgramlariBLL : Entity
    {
        /// <summary>
        /// Read only for FIELD_ constants in ConvertToEntity and ConvertToParameterArray.
        /// </summary>
        public static DersProgramlariDAL DAL = new DersProgramlariDAL();

        #region Constructors

        public DersProgramlariBLL()
        {
        }

        #endregion

        #region Properties
        public KursTipleri KursTipi
        {
            get { return _KursTipi; }
            set { _KursTipi = value; }
        }

        public string DersProgramiID
        {
            get { return _dersProgramiID; }
            set { _dersProgramiID = value; }
        }

		public string DersYiliID
		{
			get { return _dersYiliID; }
			set { _dersYiliID = value; }
		}

		public string DersProgramiAdi
		{
			get { return _dersProgramiAdi; }
			set { _dersProgramiAdi = value; }
		}

		public DateTime BaslangicTarihi
		{
			get {
				return _baslangicTarihi;
			}
			set {
				_baslangicTarihi = value;
			}
		}

		public DateTime BitisTarihi
		{
			get {
				return _bitisTarihi;
			}
			set {
				_bitisTarihi = value;
			}
		}
        #endregion

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns at once and leaves the properties as they were.
            if (dataRow == null) return;

            this.DersProgramiID = dataRow[DAL.FIELD_DERSPROGRAMIID].ToString();
            this.DersYiliID = dataRow[DAL.FIELD_DERSYILIID].ToString();
            this.DersProgramiAdi = dataRow[DAL.FIELD_DERSPROGRAMIADI].ToString();
            // Each date goes through ToString and Convert.ToDateTime, so it is written as text and
            // parsed back using the current culture. A database null becomes an empty string,
            // which Convert.ToDateTime rejects with a FormatException.
            this.BaslangicTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_BASLANGICTARIHI].ToString());
            this.BitisTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_BITISTARIHI].ToString());
            // The column must hold a boxed Int32; a number outside KursTipleri's members is still
            // accepted by the cast.
            this.KursTipi = (KursTipleri)(int)dataRow[DAL.FIELD_KURSTIPI];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dbParameters = new Dictionary<string, object>();

            dbParameters.Add(DAL.FIELD_DERSPROGRAMIID, this.DersProgramiID);
            dbParameters.Add(DAL.FIELD_DERSYILIID, this.DersYiliID);
            dbParameters.Add(DAL.FIELD_DERSPROGRAMIADI, this.DersProgramiAdi);
            dbParameters.Add(DAL.FIELD_BASLANGICTARIHI, this.BaslangicTarihi);
            dbParameters.Add(DAL.FIELD_BITISTARIHI, this.BitisTarihi);
            dbParameters.Add(DAL.FIELD_KURSTIPI, this.KursTipi);

            return dbParameters;
        }

        public override Entity GetInstance()
        {
            return new DersProgramlariBLL();
        }

        /// <summary>
        /// The string fields start empty rather than null, and the dates start as DateTime.MinValue
        /// until they are set or loaded.
        /// </summary>
        private string _dersProgramiID = string.Empty;
        private string _dersYiliID = string.Empty;
        private string _dersProgramiAdi = string.Empty;
        private DateTime _baslangicTarihi;
        private DateTime _bitisTarihi;
        private KursTipleri _KursTipi;

        public bool Get(string dersProgramiID)
        {
            DataRow dataRow = new DersProgramlariDAL().GetByID(dersProgramiID);

            // No row means false and no change; otherwise the row is loaded and true is returned.
            if (dataRow == null) return false;

            ConvertToEntity(dataRow);
            
            return true;
        }

        public void Save()
        {
            new DersProgramlariDAL().Save(ConvertToParameterArray());
        }

        /// <summary>
        /// The argument is forwarded unchanged to the data layer's Delete; this instance's
        /// DersProgramiID is not used.
        /// </summary>
        public void Delete(string dersYiliID)
        {
            new DersProgramlariDAL().Delete(dersYiliID);
        }

        /// <summary>
        /// Filters by the given dersYiliID; no property of this instance is read.
        /// </summary>
        public DataSet Find(string dersYiliID)
        {
            return new DersProgramlariDAL().Find(dersYiliID);
        }

        public DataSet FindByDersProgramiID(string dersProgramiID)
        {
            return new DersProgramlariDAL().FindByDersProgramiID(dersProgramiID);
        }

        public DataSet FindByOkulSeviyeIDDersProgramiID(string okulSeviyeID, string DersProgramiID)
        {
            return new DersProgramlariDAL().FindByOkulSeviyeIDDersProgramiID(okulSeviyeID, DersProgramiID);
        }

        /// <summary>
        /// The EgitimYillari value is passed through to the data layer as an enum, not converted to
        /// a number here.
        /// </summary>
        public DataSet FindByOkulIDEgitimYiliIDDersProgramiID(string okulID, EgitimYillari egitimYili, string DersProgramiID)
        {
            return new DersProgramlariDAL().FindByOkulIDEgitimYiliIDDersProgramiID(okulID, egitimYili, DersProgramiID);
        }
        #endregion
    }
}
