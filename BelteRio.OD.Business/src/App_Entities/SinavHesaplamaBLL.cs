/*
 * Runs the score calculation for a sinavId inside one database transaction, optionally deleting
 * through SinavOgrencileriDAL in that same transaction first. A separate cancel method calls the
 * DAL with no transaction.
 */
using System;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Data;
using BelteRio.SNV.Data;
using BelteRio.OD.Enumeration;

namespace BelteRio.OD.Business.App_Entities
{
    public class SinavHesaplamaBLL
    {
        public void SinavHesapla(string sinavId, bool SinavaGirmeyenleriSil)
        {
            
			DAL _dal = new DAL();
			// Both DAL calls receive this transaction, so the optional delete and the calculation
			// commit together. An exception from either rolls both back and is then rethrown.
			using (DbTransaction transaction = _dal.GetTransaction())
			{
				try
				{
					if (SinavaGirmeyenleriSil)
						new SinavOgrencileriDAL().DeleteBySinavIDForSinavaGirmeyenOgrenciler(sinavId, transaction);
                    new SinavPuanHesaplamaDAL().SinavHesapla(sinavId, transaction);
                    transaction.Commit();
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					throw ex;
				}
			}
			
        }


        public void SinavSonuclariIptal(string sinavId, bool isOptikFormDegerlendirmeIptal)
        {
            // No transaction wraps this call, so any all-or-nothing behaviour rests with
            // SinavPuanHesaplamaDAL.
            new SinavPuanHesaplamaDAL().SinavSonuclariIptal(sinavId, isOptikFormDegerlendirmeIptal);
        }

        
    }
}
