using System;
using System.Data;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Section categories of the exam types. Written from its callers over BolumKategorileriDAL.
    /// </summary>
    public class BolumKategorileriBLL
    {
        public static BolumKategorileriDAL DAL = new BolumKategorileriDAL();

        #region Find
        public DataSet Find_ByBolumSabitID(int bolumSabitID)
        {
            return DAL.Find_ByBolumSabitID(bolumSabitID);
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            return DAL.Find_BySinavTurID(sinavTurID);
        }

        public DataSet Find_ForSinavBilgisi(string sinavID)
        {
            return DAL.Find_ForSinavBilgisi(sinavID);
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves every category row of the document; false when the save fails.
        /// </summary>
        public bool saveXML(string bolumKategorileriXML)
        {
            return DAL.saveXML(bolumKategorileriXML);
        }
        #endregion
    }
}
