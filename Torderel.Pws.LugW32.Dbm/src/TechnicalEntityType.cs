/*
 * The technical entity types of a package's database entities; an entity type that is not set is Unknown.
 */
namespace Torderel.Pws.Lug.Bazi
{
    public enum TechnicalEntityType
    {
        Unknown,
    }
}
