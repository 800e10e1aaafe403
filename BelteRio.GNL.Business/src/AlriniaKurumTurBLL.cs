using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;


namespace BelteRio.GNL.Business
{
	/// <summary>
	/// Summary description for AlriniaKurumTurBLL.
	/// </summary>
    /// 
    /// Son Guncellenme : 19.08.2010
	public class AlriniaKurumTurBLL
	{
		#region Definitions
		/// <summary>
		/// A shared static instance, but Find below creates its own AlriniaKurumTurDAL for each call
		/// instead.
		/// </summary>
		public static AlriniaKurumTurDAL DAL = new AlriniaKurumTurDAL();
		#endregion

		#region Properties

		#endregion

		#region Constructors

		public AlriniaKurumTurBLL()
		{
			
		}

        #endregion

        #region Methods
        /// <summary>
        /// Mebu getirir.
        /// </summary>
        /// <returns></returns>
        public static DataSet Find()
        {
            // Returns the institution types as a DataSet straight from the data layer.
            return new AlriniaKurumTurDAL().Find();
        }
        #endregion
    }
}
