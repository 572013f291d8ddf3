/*
 * Data holder for a measurement with id, culture, parent id, title and a count of
 * sub-measurements; ToString returns the title.
 */
namespace SybeLor.Objects.Models
{
    public class Measurement
    {

        public Measurement()
        {
        }

        public int Id { get; set; }
        public int CultureId { get; set; }
        public int ParentId { get; set; }
        public string Title { get; set; }
        public int SubMeasurements { get; set; }


        /// <summary>
        /// True only when the count is positive, so 0 or a negative count both mean no children.
        /// </summary>
        public bool HasSubMeasurements
        {
            get { return SubMeasurements > 0; }
        }

        //representation the measurement.
        public override string ToString()
        {
            return Title;
        }
    }
}
