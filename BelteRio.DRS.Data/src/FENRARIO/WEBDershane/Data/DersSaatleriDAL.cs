using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace FENRARIO.WEBDershane.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_DersSaatleri sinifi
	/// </summary>
	public class DersSaatleriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_DersSaatleri";

		#region Procedures Name(s)

		private const string PROCEDURE_DELETE = "";
		/// <summary>
		/// The find procedure returns its results pivoted, so the column layout is shaped by the
		/// procedure rather than by the table.
		/// </summary>
		private const string PROCEDURE_FIND = "PRC_DRS_DersSaatleri_Find_WithPivot";
		private const string PROCEDURE_GET = "";
		private const string PROCEDURE_SAVE = "PRC_DRS_DersSaatleri_Save";
		#endregion

		#region Field(s)
		public readonly string 
			FIELD_DERSSAATLERIID = "DersSaatleriID",
			FIELD_DERSYILIID = "DersYiliID",
			FIELD_GUN = "Gun",
			FIELD_SIRA = "Sira",
			FIELD_BASLANGICSAATI = "BaslangicSaati",
			FIELD_BITISSAATI = "BitisSaati";
		#endregion

		#endregion
		/// <summary>
		/// dersYiliID is converted to a Guid and sent as the only filter.
		/// </summary>
		public DataSet Find(string dersYiliID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			AddInParameter(command, FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(dersYiliID));

			return ExecuteDataSet(command);
		}

		#region IMaintainableDataAccess Members

		/// <summary>
		/// Getter: DRS_DersSaatleri dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_DersSaatleri dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_DersSaatleri dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_DERSSAATLERIID; } 
		}

		/// <summary>
		/// Getter: DRS_DersSaatleri dao sinfi icin tablo adi
		/// </summary>
		public override string GetTableName 
		{ 
			get { return TABLE_NAME; } 
		}

		/// <summary>
		/// Insert/Update islemi icin ozel(ozellestirilmis) c#. mevcut Entity siniflar DataSet e cevrilmek yerine Hashtable olarak 
		/// da alinabilir. Bunun icin business katmanindaki Manager icindeki Save() fonksiyonu override edilmeli.
		/// </summary>
		/// <param name="parameterArray">Kaydedilecek bilgiler(IDictionary) icin olusturulmus hashtable containeri</param>
		/// <param name="transaction">Degisikliklerin takibi icin olusturulmus DbTransaction nesnesi</param>
		/// <returns>ID de gonderilmis olabilir.</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);
			
			// Both IDs go through ToString first, so a missing key throws before conversion.
			AddInParameter(command, FIELD_DERSSAATLERIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSSAATLERIID].ToString()));
			AddInParameter(command, FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSYILIID].ToString()));
			// Day and order must be boxed ints; any other numeric type throws when unboxed.
			AddInParameter(command, FIELD_GUN, DbType.Int32, (int)parameterArray[FIELD_GUN]);
			AddInParameter(command, FIELD_SIRA, DbType.Int32, (int)parameterArray[FIELD_SIRA]);
			// Start and end times are nullable decimals, so a null entry is allowed and sent as
			// empty; a DBNull entry throws.
			AddInParameter(command, FIELD_BASLANGICSAATI, DbType.Decimal, (decimal?)parameterArray[FIELD_BASLANGICSAATI]);
			AddInParameter(command, FIELD_BITISSAATI, DbType.Decimal, (decimal?)parameterArray[FIELD_BITISSAATI]);

			ExecuteNonQuery(command, transaction);

			// Nothing is returned, because the ID is sent as input only.
			return "";
		}
		#endregion
	}
}
