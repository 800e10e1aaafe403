using System;
using System.Collections;
using System.Data;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// Entity is base class where all main entities are inherited
	/// </summary>
	[Serializable]
	public abstract class Entity
	{
		/// <summary>
		/// Convert to Entity Method
		/// </summary>
		/// <param name="dataRow">DataRow of Entity</param>
		public abstract void ConvertToEntity(DataRow dataRow);

		/// <summary>
		/// Convert to the Parameter Array for Data Access Layer
		/// </summary>
		/// <returns>Parameters in IDictionary</returns>
		public abstract IDictionary ConvertToParameterArray();

		/// <summary>
		/// Get an Empty Instance from This Entity
		/// </summary>
		/// <returns>Entity</returns>
		public abstract Entity GetInstance();

		/// <summary>
		/// Convert DBNull of DataTable's cell to nulls
		/// </summary>
		/// <param name="obj">object argument which is dbnull</param>
		/// <returns>null object</returns>
		protected object DbNullToNull(object obj)
		{
			if (obj == System.DBNull.Value)
			{
				return null;
			}

			return obj;
		}

		/// <summary>
		/// Convert DBNull of DataTable's cell to a null string
		/// </summary>
		/// <param name="obj">object argument which is dbnull</param>
		/// <returns>null string or the value as string</returns>
		protected string DbNullToNullString(object obj)
		{
			if (obj == System.DBNull.Value)
			{
				return null;
			}

			return obj.ToString();
		}
	}
}
