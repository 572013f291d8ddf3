/*
 * Keeps the ids of favorite measurements in persisted app settings and turns them into Measurement
 * objects through the measurement repository. Each change reads the id list from Settings, edits
 * it and assigns it back. The write-back is needed because the getter builds a fresh list on every
 * read, so editing that list alone changes nothing stored.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Models;
using SybeLor.Objects.Enums;

namespace Selmetra.BusinessLayer
{
    public static class Favorites
    {
        public static void MarkMeasurementAsFavorite(Measurement measurement)
        {
            List<int> ids = Helpers.Settings.MeasurementsMarkedAsFavorite;
            // Add does not check for duplicates, so marking the same measurement twice stores its
            // id twice.
            ids.Add(measurement.Id);
            Helpers.Settings.MeasurementsMarkedAsFavorite = ids;
        }

        public static void UnmarkMeasurementAsFavorite(Measurement measurement)
        {
            List<int> ids = Helpers.Settings.MeasurementsMarkedAsFavorite;
            // Remove drops only the first occurrence, so an id stored twice still counts as a
            // favorite.
            ids.Remove(measurement.Id);
            Helpers.Settings.MeasurementsMarkedAsFavorite = ids;
        }

        public static bool IsMeasurementMarkedAsFavorite(Measurement measurement)
        {
            return Helpers.Settings.MeasurementsMarkedAsFavorite.Contains(measurement.Id);
        }

        public async static Task<List<Measurement>> GetMeasurementsMarkedAsFavorite(CultureEnum culture)
        {
            RepositoryMeasurement measurementsRepository = new RepositoryMeasurement(culture);
            // The repository is built for the requested culture and given the whole stored id
            // list.
            return await measurementsRepository.GetMeasurements(Helpers.Settings.MeasurementsMarkedAsFavorite);
        }

        public static bool HasMeasurementsMarkedAsFavorite()
        {
            return Helpers.Settings.MeasurementsMarkedAsFavorite.Any();
        }
    }
}
