namespace Installer.BLL
{
    /// <summary>
    /// Product entry read from XML. Main and Default are parsed as true or false.
    /// </summary>
    public class Product
    {
        public string Name { get; set; }
        /// <summary>
        /// true, false
        /// </summary>
        public bool Main {get;set;}
        /// <summary>
        /// true, false
        /// </summary>
        public bool Default { get; set; }
    }

    public class Frame
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }
}
