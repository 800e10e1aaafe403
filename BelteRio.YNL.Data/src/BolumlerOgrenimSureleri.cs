/*
 * Declares an empty class in the data namespace, with no fields or methods.
 */
namespace BelteRio.YNL.Data
{
    public class BolumlerOgrenimSureleri
    {
    }
}
