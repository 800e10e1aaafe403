/*
 * Exposes one static lookup that passes sinavId to a newly created SinavCeldiricilikAnaliziDAL and
 * returns the DataSet it builds.
 */
using BelteRio.OD.Data;
using System.Data;
using BelteRio.GNL.Business;

namespace BelteRio.OD.Business.App_Entities
{
    public class SinavCeldiricilikAnaliziBLL
    {
        public static SinavCeldiricilikAnaliziDAL DAL = new SinavCeldiricilikAnaliziDAL();

        public static DataSet SinavCeldiricilikAnaliziFindBySinavId(string sinavId)
        {
            return new SinavCeldiricilikAnaliziDAL().SinavCeldiricilikAnaliziFindBySinavId(sinavId);
        }
    }
}
