using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.SB.Business.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// One word of the question keyword index saved by itself (KelimelerDAL.Save with a key and a
    /// word, as KelimelerBLL.ConvertToParameterArray gives them) against the local MariaDB loaded
    /// from db/ (SB_Kelimeler, PRC_SB_Kelimeler_Save).
    /// </summary>
    public class KelimelerDALTests
    {
        [Fact]
        public void Save_TekKelimeKaydedilirAnahtariDoner()
        {
            KelimelerBLL kelime = new KelimelerBLL();
            kelime.Kelime = "kelime" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                string kelimeID = KelimelerBLL.DAL.Save(kelime.ConvertToParameterArray());
                Assert.Equal(kelime.Kelime, Sorgu("SELECT Kelime FROM SB_Kelimeler WHERE KelimeID = @p0", kelimeID));

                // The word saved again under no key keeps its row and gives its key back.
                Assert.Equal(kelimeID, KelimelerBLL.DAL.Save(kelime.ConvertToParameterArray()));
                Assert.Equal(1L, Convert.ToInt64(Sorgu("SELECT COUNT(*) FROM SB_Kelimeler WHERE Kelime = @p0", kelime.Kelime)));
            }
            finally
            {
                Sorgu("DELETE FROM SB_Kelimeler WHERE Kelime = @p0", kelime.Kelime);
            }
        }

        private static object Sorgu(string sql, string deger)
        {
            Database db = KelimelerBLL.DAL.DALDatabase;
            DbCommand komut = db.GetSqlStringCommand(sql);
            db.AddInParameter(komut, "p0", DbType.String, deger);
            return db.ExecuteScalar(komut);
        }
    }
}
