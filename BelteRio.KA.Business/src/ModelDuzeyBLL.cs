/*
 * Maps a ModelDuzey record, with DuzeyID, DuzeyAciklama and IsKazanim, between a DataRow, its
 * properties and a parameter dictionary. Queries and saves go to a new ModelDuzeyDAL on each call.
 * Get returns the raw DataRow, which a caller can hand to ConvertToEntity to fill an instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.KA.Business
{
	[Serializable]
	public class ModelDuzeyBLL : Entity
	{
		#region Private Members
		private string _DuzeyID = string.Empty;
		private string _DuzeyAciklama = string.Empty;
		private bool _IsKazanim;
		#endregion

		#region Constructor

		public ModelDuzeyBLL()
		{
						
		}

		/// <summary>
		/// Fills all three properties at once, whereas the parameterless constructor leaves the
		/// strings at "" and IsKazanim false.
		/// </summary>
		public ModelDuzeyBLL(string duzeyID, string duzeyAciklama, bool isKazanim)
		{
			DuzeyID = duzeyID;
			DuzeyAciklama = duzeyAciklama;
			IsKazanim = isKazanim;
		}

		#endregion

		#region Properties

		public string DuzeyID 
		{
			get { return _DuzeyID; } 
			set { _DuzeyID = value; }
		}

		public string DuzeyAciklama 
		{
			get { return _DuzeyAciklama; } 
			set { _DuzeyAciklama = value; }
		}

		public bool IsKazanim 
		{
			get { return _IsKazanim; } 
			set { _IsKazanim = value; }
		}
		#endregion

		#region Override Methods
		public override Entity GetInstance() 
		{
			return new ModelDuzeyBLL();
		}

		public override void ConvertToEntity(DataRow dataRow) 
		{
			if (dataRow == null)
				return;

			DuzeyID = dataRow[DAL.FIELD_DUZEY_ID].ToString();
			DuzeyAciklama = dataRow[DAL.FIELD_DUZEYACIKLAMA].ToString();
			// This unboxing cast throws InvalidCastException if the column holds a DBNull or any
			// non-bool value.
			IsKazanim = (bool)dataRow[DAL.FIELD_ISKAZANIM];
		}

		public override IDictionary ConvertToParameterArray() 
		{			
			IDictionary parsHT = new Dictionary<string, object>();
			parsHT.Add(DAL.FIELD_DUZEY_ID, DuzeyID);
			parsHT.Add(DAL.FIELD_DUZEYACIKLAMA, DuzeyAciklama);
			parsHT.Add(DAL.FIELD_ISKAZANIM, IsKazanim);
			return parsHT;
		}
		#endregion

		#region Static Methods

		public static DataSet Find()
		{
			return new BelteRio.KA.Data.ModelDuzeyDAL().Find();
		}

		public static DataSet Find_ByModelID(string modelID)
		{
			return new BelteRio.KA.Data.ModelDuzeyDAL().Find_ByModelID(modelID);
		}

		/// <summary>
		/// Saves the three properties as a dictionary keyed by the DAL's column names and returns
		/// the data layer's string result.
		/// </summary>
		public string Save() 
		{
			return new BelteRio.KA.Data.ModelDuzeyDAL().Save(ConvertToParameterArray());
		}
	
		#region DAL
		public static BelteRio.KA.Data.ModelDuzeyDAL DAL = new BelteRio.KA.Data.ModelDuzeyDAL();
		#endregion

		public static DataRow Get(string duzeyID)
		{
			return new BelteRio.KA.Data.ModelDuzeyDAL().GetByID(duzeyID);
		}
		#endregion
	}
}
