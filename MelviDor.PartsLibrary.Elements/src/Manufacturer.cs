/*
 * A manufacturer record: an integer ID and a name, plus web page, phone and email as plain
 * strings.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class Manufacturer
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string WebPage { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }
}
