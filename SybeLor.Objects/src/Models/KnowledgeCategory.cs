namespace SybeLor.Objects.Models
{
    public class KnowledgeCategory
    {

        private int _blaId;


        public KnowledgeCategory()
        {
        }

        /// <summary>
        /// Simple pass-through to the backing field; the setter has no validation.
        /// </summary>
        public int id
        {
            get { return _blaId; }
            set
            {
                _blaId = value;
            }
        }



        public string Name { get; set; }
        /// <summary>
        /// Number of articles in this category, supplied by the loader.
        /// </summary>
        public int CountItems { get; set; }
    }




}
