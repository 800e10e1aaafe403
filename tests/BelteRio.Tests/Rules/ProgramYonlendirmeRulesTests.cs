/*
 * Checks, without a database, the XML and plain text that the curriculum and guidance converters
 * pass to procedures. Each test builds its input in memory, makes one converter or list call, then
 * parses the result with LINQ to XML or compares the string directly. The rules checked are:
 * levels numbered from one in list order, node lookup by id regardless of letter case, ids joined
 * by a separator, and a preference-order attribute that is written only when the preference has an
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BelteRio.KA.Business;
using BelteRio.YNL.Business;
using BelteRio.YNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Rules
{
    /// <summary>
    /// Curriculum rules (009: model levels, the node list the programme editor works on) and
    /// guidance rules (019: the id lists and preference order sent to the procedures).
    /// </summary>
    public class ProgramYonlendirmeRulesTests
    {
        [Fact]
        public void ModelDetay_DuzeylerAgacSirasiylaBirdenNumaralanir()
        {
            string d1 = Guid.NewGuid().ToString(), d2 = Guid.NewGuid().ToString(), d3 = Guid.NewGuid().ToString();
            // Three level ids go in this order. The assertion pairs each Sira with its DuzeyID, so
            // 1:d1, 2:d2, 3:d3 shows that numbering starts at one and follows the ArrayList's
            // order.
            XElement model = XDocument.Parse(KA_XMLConverter.MakeXmlForModelDetay(new ArrayList { d1, d2, d3 })).Root;

            Assert.Equal("Model", model.Name.LocalName);
            Assert.Equal(new[] { "1:" + d1, "2:" + d2, "3:" + d3 },
                model.Elements("Detay").Select(e => (string)e.Attribute("Sira") + ":" + (string)e.Attribute("DuzeyID")).ToArray());
        }

        [Fact]
        public void XMLDugumList_DugumBuyukKucukHarfeBakmadanBulunur()
        {
            XMLDugumList liste = new XMLDugumList();
            // Each node carries its id in the first and fifth arguments. Every other argument is
            // the same for all three nodes, so the lookups below can only tell them apart by id.
            foreach (string id in new[] { "aa-11", "bb-22", "cc-33" })
                liste.Add(id, null, "p", null, id, 1, false, 0, null, null, null, false, true);

            // The tree's hidden fields carry the ids in whatever case the page wrote them.
            Assert.Equal(1, liste.FindDugumIndex("BB-22"));
            Assert.Equal(2, liste.FindDugumIndex("cc-33"));
            // An id that is not in the list gives -1 rather than an exception.
            Assert.Equal(-1, liste.FindDugumIndex("dd-44"));
        }

        [Fact]
        public void MakeListForId_AyiriciylaBirlestirirSondakiniAtar()
        {
            // The default separator is a comma, and no separator follows the last item. With '@'
            // the same rule holds, and an empty list gives an empty string.
            Assert.Equal("34,6,35", YNL_XMLConverter.MakeListForId(new List<string> { "34", "6", "35" }));
            Assert.Equal("Tıp@Hukuk", YNL_XMLConverter.MakeListForId(new List<string> { "Tıp", "Hukuk" }, '@'));
            Assert.Equal("", YNL_XMLConverter.MakeListForId(new List<string>()));
        }

        [Fact]
        public void OgrenciTercihSira_SirasizTercihteSiraYazilmaz()
        {
            var tercihler = new List<OgrenciTercihleriBLL>
            {
                new OgrenciTercihleriBLL { OgrenciTercihID = "t1", TercihSirasi = 2 },
                new OgrenciTercihleriBLL { OgrenciTercihID = "t2" },
            };
            // t2 never sets TercihSirasi, so its node carries only its id. That absent attribute
            // is what the last assertion checks.
            XElement[] d = XDocument.Parse(YNL_XMLConverter.MakeXmlForOgrenciTercihSira(tercihler)).Root.Elements("Dugum").ToArray();

            Assert.Equal("2", (string)d[0].Attribute("TercihSirasi"));
            Assert.Equal("t2", (string)d[1].Attribute("OgrenciTercihID"));
            Assert.Null(d[1].Attribute("TercihSirasi"));
        }
    }
}
