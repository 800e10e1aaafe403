/*
 * Business-layer Entity with two read calls into OgretmenDersNotDAL: FindSinif takes no filter,
 * while Find narrows by a sinif string. Both build a new DAL object per call and return its
 * DataSet as is.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.IZL.Data;

namespace BelteRio.IZL.Business
{
    public class OgretmenDersNotBLL : Entity
    {


        /// <summary>
        /// sinif is not checked, so null or empty values reach the data layer unchanged.
        /// </summary>
        public DataSet Find(string sinif)
        {
            return new OgretmenDersNotDAL().Find(sinif);
        }

        public DataSet FindSinif()
        {
            return new OgretmenDersNotDAL().FindSinif();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
