/*
 * Supplies the steps of one measurement, where each step is a list of content blocks.
 * LoadProperties must run first: it fetches the measurement, its parent when ParentId is positive,
 * and all of its step rows. A step's blocks are the rows with that Step number, sorted by
 * TextOrder. The step count is the number of distinct Step values, computed once and then cached.
 */
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Enums;
using SybeLor.Objects.Interfaces;
using SybeLor.Objects.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SybeLor.BusinessLayer.Handlers
{
    public class MeasurementHandler : IStepHandler
    {
        private int measurementId;
        public Measurement measurement;
        public Measurement parent;
        private List<MeasurementStep> _steps;
        private CultureEnum culture;
        /// <summary>
        /// A value of -1 marks a count that has not been computed yet.
        /// </summary>
        private int _count = -1;

        public MeasurementHandler(CultureEnum cultureId, int measurementId)
        {
            culture = cultureId;
            this.measurementId = measurementId;
        }

        public async Task LoadProperties()
        {
            RepositoryMeasurement rep = new RepositoryMeasurement(culture);

            measurement = await rep.GetMeasurementAsync(measurementId);
            // A ParentId of 0 or less means there is no parent, so parent stays null and the track
            // title has one level.
            if (measurement.ParentId > 0)
            {
                 parent = await rep.GetMeasurementAsync(measurement.ParentId);
            }
            
            _steps = await rep.GetAllMeasurementStepsForMeasurement(measurementId);
        }

        
        public string GetTrackTitle()
        {
            if (measurement != null && parent != null)
            {
                return string.Format("Measurement/{0}/{1}", parent.Title, measurement.Title);
            }
            else if (measurement != null)
            {
                return string.Format("Measurement/{0}", measurement.Title);
            }
            return string.Empty;
        }
        public List<MeasurementStep> AllSteps
        {
            get
            {
                return _steps;
            }
        }

        public List<MeasurementStep> GetAllContentBlocksForStep(int stepNr)
        {
            List<MeasurementStep> contentBlocks = new List<MeasurementStep>();

            if (measurement != null && AllSteps != null)
            {
                // Example: rows (Step 1, TextOrder 5), (Step 2, TextOrder 1) and (Step 1,
                // TextOrder 2) give, for stepNr 1, the TextOrder 2 row and then the TextOrder 5
                // row.
                contentBlocks = AllSteps.Where(x => x.Step == stepNr).OrderBy(x => x.TextOrder).ToList();
            }

            return contentBlocks;
        }

        public int GetCountOfSteps()
        {
            if (_count == -1)
            {
                if (AllSteps != null)
                {
                    // Each group holds one Step value, so steps 1, 1, 2 give 2. The cached count
                    // ignores any later LoadProperties, while a null list leaves -1 so the count
                    // is retried on the next call.
                    _count = _steps.GroupBy(x => x.Step).Distinct().Count();
                }
            }
            return _count;
        }
    }
}
