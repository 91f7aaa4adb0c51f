using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Lorbenia.MelvoBex.EkrInterface.Utils
{
    //povolenie vsetkych SSL certifikatov (pripaja sa len pri zapnutom AcceptInvalidSSL)
    public static class SslCertClass
    {
        public static bool CertValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
    }
}
