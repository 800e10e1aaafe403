/*
 * Holds OgretimProgramiPRM values as plain get/set properties on an Entity subclass, with no logic
 * between a property and its backing field. The class is marked Serializable, and SESSION_KEY
 * gives callers a shared string under which an instance can be stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.KA.Business.Entities
{
	[Serializable]
	public class OgretimProgramiPRM : Entity
	{
		#region Static Members

		/// <summary>
		/// Public static and not readonly, so any code can reassign it, and every later reader then
		/// sees the new key.
		/// </summary>
		public static string SESSION_KEY = "OgretimProgramiPRM";
		#endregion

		#region Private Members

		/// <summary>
		/// String fields start as string.Empty, so their getters return "" rather than null until a
		/// value is set.
		/// </summary>
		private string _OgretimProgramiID = string.Empty;
		/// <summary>
		/// Until set, this holds the value 0 cast to Seviyeler, which need not be a named member of
		/// the enum.
		/// </summary>
		private Seviyeler _SeviyeID;
		private string _SablonSeviyeID = string.Empty;
		private string _DersHavuzuID = string.Empty;
		private string _modelID = string.Empty;
		/// <summary>
		/// Starts at 0m and is stored without any range check, so negative or fractional hours are
		/// kept as given.
		/// </summary>
		private decimal _toplamDersSaati;
		private int _sureModelDuzey;
		private bool _isEskiDerstenGir;
		private string _DersAdi = string.Empty;
		private string _TaslakID = string.Empty;

		private string _sureGirilenDuzeyID = string.Empty;
        private bool _IsSecmeli;
		#endregion

		#region Properties

		public string OgretimProgramiID 
		{
			get { return _OgretimProgramiID; } 
			set { _OgretimProgramiID = value; }
		}

		public Seviyeler SeviyeID 
		{
			get { return _SeviyeID; } 
			set { _SeviyeID = value; }
		}

		public string SablonSeviyeID 
		{
			get { return _SablonSeviyeID; } 
			set { _SablonSeviyeID = value; }
		}

		public string DersHavuzuID 
		{
			get { return _DersHavuzuID; } 
			set { _DersHavuzuID = value; }
		}

		public string ModelID 
		{
			get { return _modelID; } 
			set { _modelID = value; }
		}

		public decimal ToplamDersSaati 
		{
			get { return _toplamDersSaati; } 
			set { _toplamDersSaati = value; }
		}

		public int SureModelDuzey 
		{
			get { return _sureModelDuzey; } 
			set { _sureModelDuzey = value; }
		}

		public bool IsEskiDerstenGir 
		{
			get { return this._isEskiDerstenGir; } 
			set { this._isEskiDerstenGir = value; }
		}

		public string DersAdi 
		{
			get { return _DersAdi; } 
			set { _DersAdi = value; }
		}

		public string TaslakID 
		{
			get { return _TaslakID; } 
			set { _TaslakID = value; }
		}

        public bool IsSecmeli 
		{
            get { return _IsSecmeli; }
            set { _IsSecmeli = value; }
		}

		/// <summary>
		/// The public name drops the ID suffix but reads and writes _sureGirilenDuzeyID.
		/// </summary>
		public string SureGirilenDuzey 
		{
			get { return this._sureGirilenDuzeyID; } 
			set { this._sureGirilenDuzeyID = value; }
		}
		#endregion

		#region Override Methods
		public override void ConvertToEntity(System.Data.DataRow dataRow)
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
		#endregion

	}
}
