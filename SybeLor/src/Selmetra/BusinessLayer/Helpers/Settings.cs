/*
 * Stores the favorite measurement ids as one comma-separated string in the cross-platform settings
 * store, converting to and from a List<int> on each access.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using SybeLor.BusinessLayer.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selmetra.BusinessLayer.Helpers
{
    public static class Settings
    {
        private const string MeasurementsMarkedAsFavoriteKey = "MeasurementsMarkedAsFavorite";

        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

		#region Array Properties

		public static List<int> MeasurementsMarkedAsFavorite
		{
			get
			{
                string ids = AppSettings.GetValueOrDefault(MeasurementsMarkedAsFavoriteKey, string.Empty);

                // Without this check, Split would yield one empty entry and int.Parse would throw.
                if (ids == string.Empty)
                    return new List<int>();

                return ids.Split(',').Select(int.Parse).ToList();
			}
			set
			{
                // For example, [3, 7] is saved as "3,7", and an empty list is saved as an empty
                // string.
                AppSettings.AddOrUpdateValue(MeasurementsMarkedAsFavoriteKey, string.Join(",", value.Select(s => s.ToString())));
			}
		}

		#endregion
    }
}
