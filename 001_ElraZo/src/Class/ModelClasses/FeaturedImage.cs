/*
 * Holds the image source that News.GetImageLink reads, or treats as empty.
 */
namespace ElraZo
{
    public class FeaturedImage
    {
        public string source { get; set; }
    }
}
