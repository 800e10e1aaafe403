using System.Data;
using System.Linq;
using BelteRio.GNL.Data;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// Province lookup (IlDAL) called as the program calls it, through LookupDAL, against the
    /// local MariaDB loaded from db/ (PRC_GNL_Il_Find, PRC_GNL_Il_Get).
    /// </summary>
    public class IlDALTests
    {
        private readonly LookupDAL dal = new IlDAL();

        [Fact]
        public void Find_IlleriDondurur()
        {
            DataTable iller = dal.Find().Tables[0];

            var satirlar = iller.Rows.Cast<DataRow>()
                .Select(r => new { ID = System.Convert.ToInt32(r[dal.GetValueFieldName]), Adi = (string)r[dal.GetTextFieldName] })
                .ToList();
            Assert.Contains(new { ID = 6, Adi = "Ankara" }, satirlar);
            Assert.Contains(new { ID = 34, Adi = "İstanbul" }, satirlar);
            Assert.Contains(new { ID = 35, Adi = "İzmir" }, satirlar);
        }

        [Fact]
        public void GetText_IlinAdiniDondurur()
        {
            Assert.Equal("İstanbul", dal.GetText("34"));
            Assert.Equal("Adana", dal.GetText("1"));
            Assert.Null(dal.GetText("99"));
        }
    }
}
