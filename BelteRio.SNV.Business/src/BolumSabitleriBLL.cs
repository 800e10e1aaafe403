/*
 * Static-DAL pass-throughs that return exam sections as DataSets, selected either by exam type or
 * by an exam optical form id.
 */
using System;
using System.Data;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Sections of the exam types. Written from its callers over BolumSabitleriDAL.
    /// </summary>
    public class BolumSabitleriBLL
    {
        public static BolumSabitleriDAL DAL = new BolumSabitleriDAL();

        #region Find
        public DataSet FindBySinavTurID(SinavTurleri sinavTurID)
        {
            // The enum is cast to its underlying int because the DAL method takes an int.
            return DAL.Find_BySinavTurID((int)sinavTurID);
        }

        public static DataSet Find_BySinavOptikFormID(string sinavOptikFormID)
        {
            return DAL.Find_BySinavOptikFormID(sinavOptikFormID);
        }
        #endregion
    }
}
