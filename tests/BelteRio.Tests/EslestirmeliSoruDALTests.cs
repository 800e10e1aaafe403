/*
 * Round-trips one matching-question link through the database: it saves a link with fresh IDs,
 * reads it back by question and in the full list, then deletes it and checks that no link is left
 * for the question.
 */
using System;
using System.Data;
using System.Linq;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// A matching question's links (EslestirmeliSoruBLL, EslestirmeliSoruDAL) against the local
    /// MariaDB loaded from db/ (SB_EslestirmeliSorular, PRC_SB_EslestirmeliSoru_*).
    /// </summary>
    public class EslestirmeliSoruDALTests
    {
        [Fact]
        public void Save_BaglantiKaydedilirSoruylaGetirilirSilinir()
        {
            // Fresh GUIDs make Get by this question ID see only the row this test saves.
            string soruID = Guid.NewGuid().ToString();
            string ifadeID = Guid.NewGuid().ToString();

            // Save is given an empty link ID and returns the stored row's ID, which the checks and
            // the delete use.
            string id = new EslestirmeliSoruBLL(string.Empty, soruID, ifadeID).Save();
            try
            {
                DataRow[] satirlar = EslestirmeliSoruBLL.Get(soruID).Tables[0].Rows.Cast<DataRow>().ToArray();
                Assert.Single(satirlar);
                EslestirmeliSoruBLL kayit = new EslestirmeliSoruBLL();
                kayit.ConvertToEntity(satirlar[0]);
                Assert.Equal(new[] { id, soruID, ifadeID }, new[] { kayit.EslestirmeliSoruID, kayit.SoruID, kayit.EslestirmeIfadeID });
                Assert.Contains(EslestirmeliSoruBLL.Find().Tables[0].Rows.Cast<DataRow>(), r => r["EslestirmeliSoruID"].ToString() == id);
            }
            finally
            {
                // Runs even when an assertion fails, so the row is removed either way.
                new EslestirmeliSoruDAL().Delete(id);
            }
            Assert.Empty(EslestirmeliSoruBLL.Get(soruID).Tables[0].Rows);
        }
    }
}
