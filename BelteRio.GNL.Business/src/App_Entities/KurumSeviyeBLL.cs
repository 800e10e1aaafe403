/*
 * Holds one institution-type, level and education-year triple, and builds every pairing of two id
 * lists for a single year. ConvertToKurumSeviyeObjectList turns each element of both lists into a
 * string with ToString and gives every result the same year.
 */
using BelteRio.GNL.Enumeration;
using System.Collections;

namespace BelteRio.GNL.Business.App_Entities
{
    public class KurumSeviyeBLL
    {

        private string kurumTurID = string.Empty;

        public string KurumTurID
        {
            get { return kurumTurID; }
            set { kurumTurID = value; }
        }
        private string seviyeID = string.Empty;

        public string SeviyeID
        {
            get { return seviyeID; }
            set { seviyeID = value; }
        }
        private EgitimYillari egitimYiliID;

        public EgitimYillari EgitimYiliID
        {
            get { return egitimYiliID; }
            set { egitimYiliID = value; }
        }

        public KurumSeviyeBLL(string kurumTurID, string seviyeID, EgitimYillari egitimYiliID)
        {
            this.KurumTurID = kurumTurID;
            this.SeviyeID = seviyeID;
            this.EgitimYiliID = egitimYiliID;
        }
        /// <summary>
        /// KurumTuruID-SeviyeID-EğitimÖğretimYılıID lerini birleştiren bir cartesian join
        /// kısaca her kurum için her seviye...
        /// </summary>
        public static ArrayList ConvertToKurumSeviyeObjectList(ArrayList alistKurum, ArrayList alistSeviyeDers, EgitimYillari egitimYiliID)
        {
            ArrayList retVal = new ArrayList();

            int cntKurum = alistKurum.Count;
            int cntDers = alistSeviyeDers.Count;

            // The outer loop runs over institutions and the inner one over levels, so results are
            // grouped by institution. For example, 2 institutions and 3 levels give 6 objects, and
            // the first three belong to the first institution. An empty list on either side gives
            // an empty result.
            for (int i = 0; i < cntKurum; i++)
            {
                for (int j = 0; j < cntDers; j++)
                {
                    KurumSeviyeBLL objKurumSeviye = new KurumSeviyeBLL(alistKurum[i].ToString(), alistSeviyeDers[j].ToString(), egitimYiliID);

                    retVal.Add(objKurumSeviye);

                }
            }

            return retVal;
        }
    }
}
