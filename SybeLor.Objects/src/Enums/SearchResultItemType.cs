/*
 * Tells whether a search hit is a measurement or a knowledge entry.
 */
namespace SybeLor.Objects.Enums
{
    public enum SearchResultItemType
    {
        Measurement,
        Knowledge
    }
}
