/*
 * Maps a CultureEnum value to a two-letter language tag.
 */
using SybeLor.Objects.Enums;

namespace Selmetra.BusinessLayer
{
    public class PushHelper
    {
        public PushHelper()
        {
        }

        public static string GetTagForCulture(CultureEnum culture)
        {
            switch (culture)
            {
                case CultureEnum.en_GB:
                    return "en";
                case CultureEnum.de_DE:
                    return "de";
                case CultureEnum.fr_FR:
                    return "fr";
                // Any other culture gets the same tag as en_GB.
                default:
                    return "en";
            }
        }
    }
}
