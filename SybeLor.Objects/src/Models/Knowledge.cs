/*
 * Data holder for a knowledge entry with its id, title, culture id and category id; ToString
 * returns Title, which may be null.
 */
namespace SybeLor.Objects.Models
{
    public class Knowledge
    {

        public Knowledge()
        {
        }

        public int id { get; set; }

        public string Title { get; set; }

        public int CultureId { get; set; }

        public int KnowledgeCategoryId { get; set; }
  
        public override string ToString()
        {
            return Title;
        }

    }

}
