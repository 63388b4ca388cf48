/*
 * Asks a remote file service for the download URL of a file. GetUrlForFileId joins the file id,
 * license key and a UTC timestamp with pipes and encrypts them with an embedded RSA public key. It
 * sends the result as a query value to the host chosen by GetHostname, and the XML reply holds
 * either the URL or an error reason. The host comes from the machine-level QCSHOSTNAME variable
 * when set, else from a built-in name.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;
using System.Web;
using System.Security.Cryptography;
using System.Globalization;

namespace Installer.BLL
{
    class WebServices
    {
        String QCS_HOST_NAME = "files.vendor.example";
        /// <summary>
        /// The {0} placeholder receives the URL-encoded, encrypted request value.
        /// </summary>
        String PhoneHomeURL = "/QCSService.svc/phonehomeurl?value={0}";
        public String Host { get; set; }

        public bool GetUrlForFileId(string licensekey, string fileid, out string requesturl, out string downloadurl)
        {
            // Invariant culture keeps the timestamp format the same whatever the machine's
            // regional settings.
            string timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);
            string rawvalue = string.Join("|", new string[] { fileid, licensekey, timestamp });
            string encrypttedvalue = Encrypt(rawvalue);
            string url = GetHostname() + String.Format(PhoneHomeURL, encrypttedvalue);
            // requesturl is set before the request is sent, so callers get it on failure too.
            requesturl = url;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            WebResponse response = null;

            try
            {
                response = request.GetResponse();
                string s = GetReponseString(response);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(s);
                // A successful reply is an XML document whose root element is named string; its
                // text is the download URL.
                downloadurl = doc["string"].InnerText;
                return true;
            }
            catch (WebException ex)
            {
                // An HTTP error with a body carries ErrorData/Reason, which is returned in
                // downloadurl with a prefix; without a response, as when the host cannot be
                // reached, a fixed message is returned. Exceptions other than WebException are not
                // caught here.
                if (ex.Response != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(GetReponseString(ex.Response));
                    downloadurl = "Web Service error: " + doc["ErrorData"]["Reason"].InnerText;
                }
                else
                {
                    downloadurl = "HTTP Error: Unable to reach file service.";
                }
                return false;
            }
        }

        static string GetReponseString(WebResponse response)
        {
            Stream stream = response.GetResponseStream();
            // The body is decoded as UTF-8 regardless of any charset the response declares.
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            String xmlString = sr.ReadToEnd();
            return xmlString;
        }

        #region Determine location of webservices
        /// <summary>
        /// - if variable is set and value is "stage-files.vendor.example", use that
        /// - if variable is set and value is anything else, ignore it (presume it's testing online client configuration)
        /// - if variable is not set, use production
        /// </summary>
        public Boolean StagingEnvironment
        {
            get
            {
                // Reads the machine-level variable on every access; the comparison ignores case,
                // and an unset or empty variable means production.
                String qcsvariable = Environment.GetEnvironmentVariable("QCSHOSTNAME", EnvironmentVariableTarget.Machine);
                if (!String.IsNullOrEmpty(qcsvariable))
                    return (String.Compare(qcsvariable, "stage-files.vendor.example", true) == 0);
                return false;
            }
        }

        private string GetHostname()
        {
            String qcsvariable = Environment.GetEnvironmentVariable("QCSHOSTNAME", EnvironmentVariableTarget.Machine);
            if (String.IsNullOrEmpty(qcsvariable))
                qcsvariable = QCS_HOST_NAME;
            // Names containing the built-in host name get https, all others plain http, e.g. a
            // value of testhost yields http plus testhost.
            if (qcsvariable.Contains("files.vendor.example"))
                qcsvariable = "https://" + qcsvariable;
            else
                qcsvariable = "http://" + qcsvariable;
            return qcsvariable;
        }
        #endregion

        private string Encrypt(string rawvalue)
        {
            string PubKey = "<RSAKeyValue><Modulus>olBFqfC/AdPCbGeUhAcjGC341BqQxn+xTSvvi5ZUsqmcL5oNLlRqMOiBYiAl8fO7dFuI+coUgGAngt1pA1mW/i1ZG2HlR6MOYi1P/i3UEd4nlE8iIyCOTuut7wgt/BXBCHKtyRS9BHTy5ab2/PXaWo3anwxuuiCnyZhz7NOkOj0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
            RSA.FromXmlString(PubKey);
            byte[] plaintext = ASCIIEncoding.ASCII.GetBytes(rawvalue);
            // Passing false selects PKCS#1 v1.5 padding; ASCII encoding turns any non-ASCII
            // character of the key or id into a question mark before encryption.
            byte[] encryptedtext = RSA.Encrypt(plaintext, false);
            // Base64 output can contain +, / and =, so it is URL-encoded before going into the
            // query string.
            return HttpUtility.UrlEncode(Convert.ToBase64String(encryptedtext));
        }

    }
}
