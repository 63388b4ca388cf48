// Stand-in for the maker's licensing library (namespace Quest.Licensing), which cannot be had here.
// It refuses every key: CreateQuestKeyData makes no key and answers KeyInvalid for any input.
// SaveLicense keeps, for this process only, a key object whose status is already Ok; the program
// never has one, so only a test that builds such an object itself can save it.
using System;
using System.Collections.Generic;

namespace Quest.Licensing
{
    public enum LicenseStatus
    {
        Ok,
        TooManyTrialKeys,
        Expired,
        KeyInvalid,
        Invalid,
        InvalidInstallationDate
    }

    public enum QuestKeyOptions
    {
        Products,
        Platforms
    }

    public static class License
    {
        public enum StorageLocation
        {
            USERCONFIG,
            ALL
        }
    }

    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message)
        {
        }
    }

    public class QuestKeyData
    {
        public QuestKeyData()
        {
            OptionValues = new Dictionary<int, int>();
        }

        public int ProductId { get; set; }
        public LicenseStatus Status { get; set; }
        public string LicenseKey { get; set; }
        public bool Trial { get; set; }
        public string KeyType { get; set; }
        public string LicenseNumber { get; set; }
        public string SiteMessage { get; set; }
        public string LicenseVersion { get; set; }
        public DateTime Expiration { get; set; }
        public Dictionary<int, int> OptionValues { get; private set; }

        public bool GetOptionValue(int option, out int value)
        {
            return OptionValues.TryGetValue(option, out value);
        }
    }

    public class QuestKeyFactory : IDisposable
    {
        private static readonly List<QuestKeyData> saved = new List<QuestKeyData>();

        public QuestKeyData CreateQuestKeyData(string productName, string productVersion, string key, string siteMessage, int productId)
        {
            return new QuestKeyData { ProductId = productId, LicenseKey = key, SiteMessage = siteMessage, Status = LicenseStatus.KeyInvalid };
        }

        public void SaveLicense(QuestKeyData keyData, License.StorageLocation location)
        {
            lock (saved)
            {
                if (keyData.Status == LicenseStatus.Ok && !saved.Contains(keyData))
                {
                    saved.Add(keyData);
                }
            }
        }

        public List<QuestKeyData> RetrieveLicenses(int productId, License.StorageLocation location)
        {
            lock (saved)
            {
                return saved.FindAll(k => k.ProductId == productId);
            }
        }

        public void Dispose()
        {
        }
    }
}
