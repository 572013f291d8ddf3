using SybeLor.Objects.Enums;

namespace Selmetra.BusinessLayer
{
    public class PushHelper
    {
        public PushHelper()
        {
        }

        /// <summary>
        /// UK and any culture without its own case both map to the "en" tag.
        /// </summary>
        public static string GetTagForCulture(CultureEnum culture)
        {
            switch (culture)
            {
                case CultureEnum.UK:
                    return "en";
                case CultureEnum.DE:
                    return "de";
                case CultureEnum.FR:
                    return "fr";
                default:
                    return "en";
            }
        }
    }
}
