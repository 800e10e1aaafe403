/*
 * Holds a start date and an end date for a period, set through the constructor or the properties;
 * neither path compares the two dates.
 */
using System;

namespace BelteRio.GNL.Business.App_Entities
{
    public class DersDonemleri
    {
        /// <summary>
        /// Stays DateTime.MinValue until set, since the parameterless constructor assigns nothing.
        /// </summary>
        private DateTime baslangicTarihi;

        public DateTime BaslangicTarihi
        {
            get { return baslangicTarihi; }
            set { baslangicTarihi = value; }
        }
        private DateTime bitisTarihi;

        public DateTime BitisTarihi
        {
            get { return bitisTarihi; }
            set { bitisTarihi = value; }
        }

        public DersDonemleri()
        { 
        }

        public DersDonemleri(DateTime baslangicTarihi, DateTime bitisTarihi)
        {
            this.BaslangicTarihi = baslangicTarihi;
            this.BitisTarihi = bitisTarihi; 
        }
    }
}
