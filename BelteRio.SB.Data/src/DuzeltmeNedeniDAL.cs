using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf düzeltme nedenleri için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının okuma metotları PRC_SB_DuzeltmeNedeni_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra ilgili tablo için veri tabanına erişir.
    /// </summary>
    public class DuzeltmeNedeniDAL : LookupDAL
    {
        /// <summary>
        /// This class is read-only. It provides only find and get procedures, with no save or
        /// delete.
        /// </summary>
        private static readonly string PROCEDURE_FIND = "PRC_SB_DuzeltmeNedeni_Find";
        private static readonly string PROCEDURE_GET = "PRC_SB_DuzeltmeNedeni_Get";

        private const string FIELD_DUZELTMENEDENI_ID = "DuzeltmeNedeniID";
        private const string FIELD_DUZELTMENEDENIACIKLAMA = "DuzeltmeNedeniAciklama";

        /// <summary>
        /// This is the key the list is cached under in LookupDAL. Changing it separates this list
        /// from any data already cached under the old key.
        /// </summary>
        public override string CacheItemKey { get { return "DUZELTMENEDENI"; } }

        public override string GetFindProcedureName { get { return PROCEDURE_FIND; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        /// <summary>
        /// The description column is used as the display text, and the ID column is used as the
        /// value.
        /// </summary>
        public override string GetTextFieldName { get { return FIELD_DUZELTMENEDENIACIKLAMA; } }

        public override string GetValueFieldName { get { return FIELD_DUZELTMENEDENI_ID; } }

    }

}
