/*
 * Course category record; the property names match the JSON keys in the sample comment.
 */
using System;

namespace ElraZo
{
    public class CategoriaCorso
    {
        // "CategoryID": 52,
        // "Description": "KIDS SERA'",

        public int CategoryID { get; set; }
        public String Description { get; set; }

    }
}
