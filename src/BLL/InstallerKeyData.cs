/*
 * Copies the product name, version and numeric id from the bootstrapper engine's variables once,
 * at construction, so later engine changes are not seen.
 */
namespace Installer.BLL
{
    public class InstallerKeyData
    {
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public int ProductId { get; set; }
        private const string ProductNameVar = "QKL_PRODUCT_NAME";
        private const string ProductVersionVar = "QKL_PRODUCT_VERSION";
        private const string ProductIdVar = "QKL_PRODUCT_ID";

        public InstallerKeyData(Business business)
        {
            ProductName = business.Engine.StringVariables[ProductNameVar];
            ProductVersion = business.Engine.StringVariables[ProductVersionVar];
            // The explicit int cast keeps only the low 32 bits of the engine's numeric value.
            ProductId = (int)business.Engine.NumericVariables[ProductIdVar];
        }
    }
}
