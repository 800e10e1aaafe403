namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Predefined small value sets.
    /// </summary>
    public class Ontanimlilar
    {
        /// <summary>
        /// Yes/no flag as stored in bit columns such as IsActive: Evet is 1.
        /// </summary>
        public enum EvetHayir
        {
            Evet = 1
        }
    }
}
