/*
 * Business-layer Entity whose only query, Find, builds a new SinifBasariAnaliziDAL per call and
 * returns its DataSet unchanged, without filtering or caching.
 */
using System;
using System.Collections;
using System.Data;

using BelteRio.GNL.Business;
using BelteRio.IZL.Data;

namespace BelteRio.IZL.Business
{
    public class SinifBasariAnaliziBLL : Entity
    {
        /// <summary>
        /// Takes no arguments, so which rows are returned depends entirely on the data layer.
        /// </summary>
        public DataSet Find()
        {
            return new SinifBasariAnaliziDAL().Find();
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
