/*
 * Enumerates video categories with fixed integer values from 0 to 15, with All at zero. The
 * explicit values keep each number the same if members are reordered.
 */
namespace Almevik.YouTube.Lib
{
    public enum CategoryTerm
    {
        All = 0, 
        Film = 1, 
        Autos = 2,
        Music = 3,
        Animals = 4,
        Sports = 5,
        Travel = 6,
        Games = 7,
        Comedy = 8,
        People = 9,
        News = 10,
        Entertainment = 11,
        Education = 12,
        Howto = 13,
        Nonprofit = 14,
        Tech = 15
    }
}
