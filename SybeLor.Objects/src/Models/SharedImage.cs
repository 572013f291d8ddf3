/*
 * Data holder for an image's raw bytes with its id and culture id.
 */
namespace SybeLor.Objects.Models
{
    public class SharedImage
    {
        public SharedImage()
        {
        }

        public int Id { get; set; }
     
        public byte[] Image { get; set; }

        public int CultureId { get; set; }
     

    }
}
