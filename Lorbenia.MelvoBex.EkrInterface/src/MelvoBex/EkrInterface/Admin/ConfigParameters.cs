/*
 * Settings bag for Admin. XmlSerializer writes it to Main.config and reads it back, using each
 * public property name as an element name, so renaming a property changes the file format and
 * leaves older files' values unread. An instance that was never loaded has null strings and false
 * flags. Admin reads Url, the proxy fields and AcceptInvalidSSL when it fetches dials.
 */
using System;

namespace Lorbenia.MelvoBex.EkrInterface.Admin
{
    /// <summary>
    /// XmlSerializer needs the implicit public parameterless constructor and the public getters and
    /// setters.
    /// </summary>
    public class ConfigParameters
    {

        private Boolean enableLog;
        private String logPath;
        private String url;
        private String proxyServer;
        private String proxyName;
        private String proxyPassword;
        private String proxyDomain;
        private Boolean acceptInvalidSSL;
        private String signaturePolicyUri;
        private String signatureDigestAlg;

        public bool EnableLog
        {
            get
            {
                return enableLog;
            }

            set
            {
                enableLog = value;
            }
        }

        public string LogPath
        {
            get
            {
                return logPath;
            }

            set
            {
                logPath = value;
            }
        }

        /// <summary>
        /// Assigned to the portal service URL on every DialsGet call.
        /// </summary>
        public string Url
        {
            get
            {
                return url;
            }

            set
            {
                url = value;
            }
        }

        /// <summary>
        /// An empty string means DialsGet uses no explicit proxy. Any other value, null included,
        /// is passed to the WebProxy constructor.
        /// </summary>
        public string ProxyServer
        {
            get
            {
                return proxyServer;
            }

            set
            {
                proxyServer = value;
            }
        }

        /// <summary>
        /// An empty string makes DialsGet send the current user's default credentials to the proxy
        /// instead of ProxyName and ProxyPassword.
        /// </summary>
        public string ProxyName
        {
            get
            {
                return proxyName;
            }

            set
            {
                proxyName = value;
            }
        }

        public string ProxyPassword
        {
            get
            {
                return proxyPassword;
            }

            set
            {
                proxyPassword = value;
            }
        }

        /// <summary>
        /// Used only when ProxyName is non-empty; an empty value selects the credential without a
        /// domain.
        /// </summary>
        public string ProxyDomain
        {
            get
            {
                return proxyDomain;
            }

            set
            {
                proxyDomain = value;
            }
        }

        /// <summary>
        /// When true, DialsGet attaches a process-wide certificate validation handler for the
        /// length of the call.
        /// </summary>
        public bool AcceptInvalidSSL
        {
            get
            {
                return acceptInvalidSSL;
            }

            set
            {
                acceptInvalidSSL = value;
            }
        }

        public string SignaturePolicyUri
        {
            get
            {
                return signaturePolicyUri;
            }

            set
            {
                signaturePolicyUri = value;
            }
        }

        public string SignatureDigestAlg
        {
            get
            {
                return signatureDigestAlg;
            }

            set
            {
                signatureDigestAlg = value;
            }
        }
    }
}
