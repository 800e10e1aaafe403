using System.Data;
using BelteRio.OD.Enumeration;
using BelteRio.YNL.Data;

namespace BelteRio.YNL.Business.Entities
{
    /// <summary>
    /// Static facade over OsymOgrenciSonuclariPuanBasariSiralariDAL that holds one score type's
    /// ÖSYM score and rank results of a student; rows are saved together through SaveXml.
    /// </summary>
    public class OsymOgrenciSonuclariPuanBasariSiralariBLL
    {
        #region DAL

        public static OsymOgrenciSonuclariPuanBasariSiralariDAL DAL = new OsymOgrenciSonuclariPuanBasariSiralariDAL();

        #endregion

        #region Properties

        public string PuanBasariSiraID { get; set; }

        public string OgrenciID { get; set; }

        public PuanTipleri PuanTipID { get; set; }

        public decimal HamPuani { get; set; }

        public int HamBasariSirasi { get; set; }

        public decimal YerlestirmePuani { get; set; }

        public int YerlestirmeBasariSirasi { get; set; }

        public decimal EkPuanliPuani { get; set; }

        public int EkPuanliBasariSirasi { get; set; }

        #endregion

        #region Methods

        #region FindByOgrenciIdOkulTurIdList

        /// <summary>
        /// listOkulTurId is a comma-joined id string, as produced by MakeListForId.
        /// </summary>
        public static DataTable FindByOgrenciIdOkulTurIdList(string ogrenciId, string listOkulTurId)
        {
            return DAL.FindByOgrenciIdOkulTurIdList(ogrenciId, listOkulTurId);
        }

        #endregion

        #region SaveXml

        /// <summary>
        /// Expects the XML built by YNL_XMLConverter.MakeXmlForOsymOgrenciSonuclariPuanBasariSiralari.
        /// </summary>
        public static void SaveXml(string ogrenciId, string xmlDoc)
        {
            DAL.SaveXml(ogrenciId, xmlDoc);
        }

        #endregion

        #endregion
    }
}
