using System;
using System.Data;
using System.Data.Common;
using BelteRio.SNV.Business.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// One field of an exam's optical form fetched by its key (SinavOptikFormDetaylariDAL.Get, a
    /// CHAR(36) key as the table and the save procedures have it) against the local MariaDB loaded
    /// from db/ (PRC_SNV_SinavOptikFormDetaylari_Get). The field row is put in with SQL and removed.
    /// </summary>
    public class SinavOptikFormDetaylariDALTests
    {
        [Fact]
        public void Get_AlanAnahtariylaGetirilir()
        {
            string detayID = Guid.NewGuid().ToString(), formID = Guid.NewGuid().ToString();
            Sql("INSERT INTO SNV_SinavOptikFormDetaylari (SinavOptikFormDetayID, SinavOptikFormID, OptikFormDetayID, Sira, Baslangic, Bitis) " +
                "VALUES (@p0, @p1, 7, 3, 21, 30)", detayID, formID);
            try
            {
                DataRow satir = SinavOptikFormDetaylariBLL.DAL.Get(detayID);
                Assert.NotNull(satir);
                SinavOptikFormDetaylariBLL detay = new SinavOptikFormDetaylariBLL();
                detay.ConvertToEntity(satir);
                Assert.Equal(new object[] { detayID, formID, 7, 3, 21, 30 },
                    new object[] { detay.SinavOptikFormDetayID, detay.SinavOptikFormID, detay.OptikFormDetayID, detay.Sira, detay.Baslangic, detay.Bitis });
            }
            finally
            {
                Sql("DELETE FROM SNV_SinavOptikFormDetaylari WHERE SinavOptikFormDetayID = @p0", detayID);
            }
        }

        private static void Sql(string sorgu, params string[] degerler)
        {
            Database db = SinavOptikFormDetaylariBLL.DAL.DALDatabase;
            DbCommand komut = db.GetSqlStringCommand(sorgu);
            for (int i = 0; i < degerler.Length; i++)
                db.AddInParameter(komut, "p" + i, DbType.String, degerler[i]);
            db.ExecuteNonQuery(komut);
        }
    }
}
