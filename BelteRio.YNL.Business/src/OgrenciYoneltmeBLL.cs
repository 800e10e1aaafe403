/*
 * Serves lookups of a student's lesson, topic and outcome data by user and education year. Each
 * lookup is an instance method that passes its arguments unchanged to the shared static
 * OgrenciYoneltmeDAL and returns the DataSet it gets back. The class derives from Entity but has
 * no properties of its own.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.YNL.Data;

namespace BelteRio.YNL.Business
{
    public class OgrenciYoneltmeBLL : Entity
    {
        #region DAL

        /// <summary>
        /// Used by every lookup here; no method creates its own DAL.
        /// </summary>
        public static OgrenciYoneltmeDAL DAL = new OgrenciYoneltmeDAL(); 

        #endregion

        #region Methods

        #region FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID

        /// <summary>
        /// The only lookup taking a dugumID; user and year come first, as in the others.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID(string userID, EgitimYillari egitimYili, string dugumID)
        {
            DataSet returnDataSet = 
                DAL.FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID(userID, egitimYili, dugumID);
                
            return returnDataSet;
        }
        #endregion

        #region FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID

        /// <summary>
        /// Takes the same user, year and dersID as the Root lookup below, plus a konuID.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID(string userID, 
            EgitimYillari egitimYili, string dersID, string konuID)
        {
            DataSet returnDataSet = DAL.FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID
                (userID, egitimYili, dersID, konuID);
            return returnDataSet;
        }
        #endregion

        #region FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID

        /// <summary>
        /// Like FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID, it takes user, year and
        /// dersID, but calls a different DAL method.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID(string userID, 
            EgitimYillari egitimYili, string dersID)
        {
            DataSet returnDataSet = DAL.FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID
                (userID, egitimYili, dersID);
            return returnDataSet;
        }
        #endregion

        #region FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID

        public DataSet FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID(string userID, 
            EgitimYillari egitimYili, string dersID)
        {
            DataSet returnDataSet = DAL.FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID
                (userID, egitimYili, dersID);
            return returnDataSet;
        }
        #endregion
                              
        #region FindOgrenciDersleri_ByUserIDEgitimYiliID
        /// <summary>
        /// Takes the fewest arguments of the lookups: only the user and the education year.
        /// </summary>
        public DataSet FindOgrenciDersleri_ByUserIDEgitimYiliID(string userID, EgitimYillari egitimYili)
        {
            DataSet returnDataSet = DAL.FindOgrenciDersleri_ByUserIDEgitimYiliID(userID, egitimYili);
            return returnDataSet;
        }
        #endregion
        
        #region ConvertToEntity
        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region ConvertToParameterArray
        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region GetInstance
        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #endregion
    }
}
