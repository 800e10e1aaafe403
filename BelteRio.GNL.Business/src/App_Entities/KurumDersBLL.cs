/*
 * Expands a list of KurumTurID values and a list of DersID values into KurumDersBLL records for
 * one EgitimYiliID. The static helper pairs every entry of the first list with every entry of the
 * second. Each record is a plain holder filled through its constructor.
 */
using System.Collections;
using BelteRio.GNL.Enumeration;


namespace BelteRio.GNL.Business.App_Entities
{
    public class KurumDersBLL
    {
        private EgitimYillari egitimYiliID;
        public EgitimYillari EgitimYiliID
        {
            get { return egitimYiliID; }
            set { egitimYiliID = value; }
        }

        private string kurumTurID = string.Empty;
        public string KurumTurID
        {
            get { return kurumTurID; }
            set { kurumTurID = value; }
        }

        private string dersID = string.Empty;
        public string DersID
        {
            get { return dersID; }
            set { dersID = value; }
        }

        public KurumDersBLL(string kurumTurID, string dersID, EgitimYillari egitimYiliID)
        {
            this.KurumTurID = kurumTurID;
            this.DersID = dersID;
            this.EgitimYiliID = egitimYiliID;
        }

        /// <summary>
        /// The result is built in kurum-major order. With alistKurum [K1, K2] and alistSeviyeDers
        /// [D1, D2, D3] it holds six objects: (K1,D1), (K1,D2), (K1,D3), (K2,D1), (K2,D2), (K2,D3).
        /// If either list is empty, the result is empty. Elements are read through ToString, so a
        /// null element throws.
        /// </summary>
        public static ArrayList ConvertToKurumDersObjectList(ArrayList alistKurum, ArrayList alistSeviyeDers, EgitimYillari egitimYiliID)
        {
            ArrayList kdGenericList = new ArrayList();
            int alistKurumCount = alistKurum.Count;
            int alistSeviyeDersCount = alistSeviyeDers.Count;
            for (int i = 0; i < alistKurumCount; i++)
            {
                for (int k = 0; k < alistSeviyeDersCount; k++)
                {
                    KurumDersBLL kdBLL = new KurumDersBLL(alistKurum[i].ToString(), alistSeviyeDers[k].ToString(), egitimYiliID);
                    kdGenericList.Add(kdBLL);
                }
            }
            return kdGenericList;
        }
    }
}
