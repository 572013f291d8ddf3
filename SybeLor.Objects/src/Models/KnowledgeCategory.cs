/*
 * Data holder for a category with id, name and item count; the id property only wraps a private
 * field and checks nothing.
 */
namespace SybeLor.Objects.Models
{
    public class KnowledgeCategory
    {

        private int _id;


        public KnowledgeCategory()
        {
        }

        public int id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }



        public string Name { get; set; }
        public int CountItems { get; set; }
    }




}
