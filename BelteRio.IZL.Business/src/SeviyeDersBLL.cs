/*
 * Business-layer Entity whose only query, Find, creates a new SeviyeDersDAL on each call and
 * returns its DataSet unchanged, with no parameters, filtering or caching.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.IZL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.IZL.Business
{
    public class SeviyeDersBLL : Entity
    {

        /// <summary>
        /// Nothing is held between calls, so every Find goes to the data layer again.
        /// </summary>
        public DataSet Find()
        {
            return new SeviyeDersDAL().Find();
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
