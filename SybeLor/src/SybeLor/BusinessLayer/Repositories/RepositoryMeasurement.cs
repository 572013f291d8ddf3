/*
 * Reads measurements and their steps from the syncMeasurement and syncMeasurementStep tables. It
 * builds SQL text and passes it to the base repository's query helpers. Measurement queries are
 * filtered by the repository's culture value as an int, while step queries filter only by step id
 * or measurement id. Measurements form a tree through ParentId, and 0 marks top-level entries.
 * Text search matches titles or step text, and SearchAsync maps the hits to generic search result
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SybeLor.Objects.Models;
using SybeLor.Objects.Enums;
using System.Threading.Tasks;
using System.Threading;

namespace SybeLor.BusinessLayer.Repositories
{
    public class RepositoryMeasurement : BaseRepository
    {
        public RepositoryMeasurement(CultureEnum culture)
            : base(culture)
        {
        }

        public Task<List<SearchResultItem>> SearchAsync(string searchString, CancellationToken cancellationToken)
        {
            // The cancellation token only stops the task if it is cancelled before the task
            // starts, because the query itself never receives it.
            return Task.Run(async () =>
            {
                var r = await SearchForMeasurements(searchString);
                return r.Select(s => new SearchResultItem()
                {
                    Id = s.Id,
                    Title = s.Title,
                    Type = SearchResultItemType.Measurement
                }).ToList();
            }, cancellationToken);
        }

        public async Task<List<Measurement>> SearchForMeasurements(string searchString)
        {
            // Doubling single quotes keeps the term inside the quoted LIKE literal, so O'Neil
            // becomes O''Neil. A null term formats as empty and gives LIKE '%%'.
            var escaped = searchString == null ? null : searchString.Replace("'", "''");
            var s = string.Format("SELECT k.* FROM syncMeasurement AS k WHERE k.CultureId = {0} AND ", (int)culture);
            // A measurement matches on its title or on any of its steps' text before or after the
            // image.
            s += string.Format("(k.Title LIKE '%{0}%' OR EXISTS (SELECT * FROM syncMeasurementStep AS kt WHERE kt.MeasurementId = k.Id AND (kt.textbeforeimage LIKE '%{0}%' OR kt.textafterimage LIKE '%{0}%')) ", escaped);
            s += ") COLLATE NOCASE";

            return await Query<Measurement>(s);
        }

        #region Measurements

        public async Task<List<Measurement>> GetMeasurements(List<int> ids)
        {
            // Without this early return, an empty list would produce the clause AND (), which is
            // not valid SQL.
            if (!ids.Any()) return new List<Measurement>();

            string s = string.Format("SELECT * FROM syncMeasurement WHERE CultureId = {0}", (int)culture);
            // For ids [3, 7], this appends " AND ( Id = 3 OR  Id = 7)".
            s += string.Format(" AND ({0})", string.Join(" OR ", ids.Select(id => string.Format(" Id = {0}", id))));
            return await Query<Measurement>(s);
        }

        public Measurement GetMeasurement(int id)
        {
            string s = string.Format("SELECT * FROM syncMeasurement WHERE Id = {0} AND CultureId = {1}", id, (int)culture);
            return FindWithQuery<Measurement>(s);
        }

        public async Task<Measurement> GetMeasurementAsync(int id)
        {
            string s = string.Format("SELECT * FROM syncMeasurement WHERE Id = {0} AND CultureId = {1}", id, (int)culture);
            return await FindWithQueryAsync<Measurement>(s);
        }

        public async Task<List<Measurement>> GetAllMainMeasurements()
        {
            // ParentId 0 selects the top-level measurements, sorted by title without regard to
            // case.
            string s = string.Format("SELECT * FROM syncMeasurement WHERE ParentId = 0 AND CultureId = {0} ORDER BY Title COLLATE NOCASE", (int)culture);
            return await Query<Measurement>(s);
        }

        public async Task<MeasurementStep> GetMeasurementStep(int stepId)
        {
            return await FindWithQueryAsync<MeasurementStep>(string.Format("SELECT * FROM syncMeasurementStep WHERE Id = {0}", stepId));
        }

        public async Task<List<MeasurementStep>> GetAllMeasurementStepsForMeasurement(int measurementId)
        {
            return await Query<MeasurementStep>(string.Format("SELECT * FROM syncMeasurementStep WHERE MeasurementId = {0} ORDER BY step, textorder", measurementId));
        }

        public async Task<List<Measurement>> GetAllSubMeasurements(int measurementId)
        {
            var s = string.Format("SELECT * FROM syncMeasurement WHERE ParentId = {0} AND CultureId={1} ORDER BY Title COLLATE NOCASE", measurementId, (int)culture);
            return await Query<Measurement>(s);
        }
        #endregion
    }
}
