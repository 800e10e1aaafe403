/*
 * Holds one student preference entry and gives static access to a shared OgrenciTercihleriDAL for
 * listing, reordering and deleting preferences. The class does not derive from Entity and has no
 * row conversion. YNL_XMLConverter.MakeXmlForOgrenciTercihSira turns a list of these objects into
 * XML of the kind UpdateTercihSiralariXml accepts.
 */
using BelteRio.GNL.Business;
using BelteRio.YNL.Data;
using System.Data;

namespace BelteRio.YNL.Business.Entities {
    public class OgrenciTercihleriBLL {

        #region DAL

        public static OgrenciTercihleriDAL DAL = new OgrenciTercihleriDAL(); 

        #endregion 

        #region Properties
       
        public string OgrenciTercihID { get; set; }

        public string OgrenciID { get; set; }

        public int HedefOkulBolumID { get; set; }

        /// <summary>
        /// Nullable; MakeXmlForOgrenciTercihSira leaves out the order attribute when this is null.
        /// </summary>
        public short? TercihSirasi { get; set; }

        #region Gecici Silinenin geri alinmasi icin

        public short DeleteOrder { get; set; }

        #endregion            
      	
        #endregion

        #region Methods

        #region DeleteSelectedBolumler

        /// <summary>
        /// listHedefOkulBolumId is one string holding several IDs; it reaches the DAL unchanged
        /// along with the student ID.
        /// </summary>
        public static void DeleteSelectedBolumler(string listHedefOkulBolumId, string ogrenciId)
        {
            DAL.DeleteSelectedBolumler(listHedefOkulBolumId, ogrenciId);
        }

        #endregion

        #region DeleteSelectedOkullar

        /// <summary>
        /// Takes the same argument shapes as DeleteSelectedBolumler but calls a different DAL
        /// method.
        /// </summary>
        public static void DeleteSelectedOkullar(string listHedefOkulBolumId, string ogrenciId)
        {
            DAL.DeleteSelectedOkullar(listHedefOkulBolumId, ogrenciId);
        } 

        #endregion
      
        #region Find

        public static DataTable FindByOgrenciId(string ogrenciId)
        {
            return DAL.FindByOgrenciId(ogrenciId);
        }

        #endregion 

        #region GetAllOrderByTercihSirasi

        /// <summary>
        /// The ordering itself happens in the DAL; this method only forwards the student ID.
        /// </summary>
        public static DataTable GetAllOrderByTercihSirasi(string ogrenciId)
        {
            return DAL.GetAllOrderByTercihSirasi(ogrenciId);
        }

        #endregion

        #region UpdateTercihSiralariXml

        public static void UpdateTercihSiralariXml(string xmlDoc)
        {
            DAL.UpdateTercihSiralariXml(xmlDoc);
        }                

        #endregion

        #region Temporary Delete Operations

        #region UndoAllDeleteOrder(string ogrenciId)

        /// <summary>
        /// Both undo methods pass only the student ID, so which rows they restore is decided
        /// entirely in the DAL.
        /// </summary>
        public static void UndoAllDeleteOrder(string ogrenciId)
        {
            DAL.UndoAllDeleteOrder(ogrenciId);
        }

        #endregion

        #region UndoMaxDeleteOrder(string ogrenciId)

        public static void UndoMaxDeleteOrder(string ogrenciId)
        {
            DAL.UndoMaxDeleteOrder(ogrenciId);
        } 

        #endregion

        #endregion        

        #endregion              
    }
}
