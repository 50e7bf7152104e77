/*
 * Mutable record pairing an integer id with a name.
 */
namespace lab4
{
    public class person
    {
        public int id { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public string name { get; set; }
    }
}
