/*
 * Business-layer Entity that forwards two parameterless queries, Find and FindDers, to DersNotDAL
 * and returns each DataSet unchanged.
 */
using System;
using System.Collections;
using System.Data;

using BelteRio.GNL.Business;
using BelteRio.IZL.Data;

namespace BelteRio.IZL.Business
{
    public class DersNotBLL : Entity
    {

        /// <summary>
        /// A new DersNotDAL is built on every call, so no data-layer state carries over between
        /// Find and FindDers.
        /// </summary>
        public DataSet Find()
        {
            return new DersNotDAL().Find();
        }

        public DataSet FindDers()
        {
            return new DersNotDAL().FindDers();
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
