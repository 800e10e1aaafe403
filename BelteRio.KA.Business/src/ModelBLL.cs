/*
 * Represents a model with its level count, converting it to and from a data row and a parameter
 * dictionary keyed by ModellerDAL's field names. Static helpers fetch a model row or just its
 * level count by id. Save writes ModelID and DuzeySayisi through a new ModellerDAL used as a
 * MaintainableDAL.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using System.Data;
using BelteRio.KA.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business; 

namespace BelteRio.KA.Business
{
    [Serializable]
    public class ModelBLL : Entity
    {
        public static ModellerDAL DAL = new ModellerDAL();

        public ModelBLL() { }

        public ModelBLL(int duzeySayisi) {
            DuzeySayisi = duzeySayisi;
        }

        private string modelID = string.Empty;

        public string ModelID
        {
            get { return modelID; }
            set { modelID = value; }
        }
        private int duzeySayisi;

        public int DuzeySayisi
        {
            get { return duzeySayisi; }
            set { duzeySayisi = value; }
        }
        /// <summary>
        /// Created empty on first read and never replaced, since the property has no setter. It is
        /// not part of ConvertToEntity or ConvertToParameterArray, so it lives only in memory.
        /// </summary>
        private List<ModelDuzeyBLL> modelDuzey;

        public List<ModelDuzeyBLL> ModelDuzey
        {
            get
            {
                if (modelDuzey == null)
                {
                    modelDuzey = new List<ModelDuzeyBLL>();

                }

                return modelDuzey;
            }
        }

        public override Entity GetInstance()
        {
            return new ModelBLL();
        }

        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            if (dataRow == null) return;

            this.ModelID = dataRow[DAL.FIELD_MODELID].ToString();
            // Converts the raw column value without ToString. A boxed integer 3 gives 3, while
            // DBNull throws InvalidCastException.
            this.DuzeySayisi = Convert.ToInt32(dataRow[DAL.FIELD_DUZEYSAYISI]);

        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();
            dictionary.Add(DAL.FIELD_MODELID, ModelID);
            dictionary.Add(DAL.FIELD_DUZEYSAYISI, DuzeySayisi);
            return dictionary;
        }

        /// <summary>
        /// Reads the model row by id and returns its level count from the same FIELD_DUZEYSAYISI
        /// column that ConvertToEntity uses. The row is indexed without a null check.
        /// </summary>
        public static int GetModelDuzeySayisi(string modelID)
        {
            MaintainableDAL persistenceBase = new ModellerDAL();
            DataRow row = persistenceBase.GetByID(modelID);
            return Convert.ToInt32(row[ModelBLL.DAL.FIELD_DUZEYSAYISI]);
        }

        public static DataRow Get(string id)
        {
            MaintainableDAL persistenceBase = new ModellerDAL();
            return persistenceBase.GetByID(id); 
        }

        public string Save()
        {
            MaintainableDAL persistenceBase = new ModellerDAL();
            return persistenceBase.Save(this.ConvertToParameterArray());
        }

       
    }



}
