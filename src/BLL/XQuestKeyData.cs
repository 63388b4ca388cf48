/*
 * A plain holder for a product's id, name and version.
 */
namespace Installer.BLL
{
    public class XQuestKeyData
    {
        public int ProductId { get; set; }
        
        public string ProductName { get; set; }

        public string ProductVersion { get; set; }
    }
}
