/*
 * Article record whose lower-case names follow the JSON sample; featured_image may be absent.
 */
using System;

namespace ElraZo
{
    public class News
    {
        //"date":"2016-09-08T09:01:09",
        //"title":"Articolo 3",
        //"content":"Contenuto articolo 3",
        //"id":189,

        public string title { get; set; }
        public string content { get; set; }
        public DateTime date { get; set; }
        public int ID { get; set; }
        public FeaturedImage featured_image { get; set; }


        /// <summary>
        /// Returns an empty string instead of null when the image object or its source is missing,
        /// so callers never receive null.
        /// </summary>
        public string GetImageLink()
        {
            if (featured_image != null && featured_image.source != null)
                return featured_image.source;
            return "";
        }
    }
}
