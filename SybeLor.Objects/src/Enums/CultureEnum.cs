/*
 * Lists three cultures numbered from 1, so a default value of 0 matches none.
 */
namespace SybeLor.Objects.Enums
{
    public enum CultureEnum
    {
        en_GB = 1,
        de_DE = 2,
        fr_FR = 3,
    }
}
