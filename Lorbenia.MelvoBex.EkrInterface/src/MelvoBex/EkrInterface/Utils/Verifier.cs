/*
 * Checks every XML digital signature in a document and returns false at the first one that fails,
 * leaving the reason in ErrorMessage. Parse errors and other exceptions also give false, with the
 * exception message as the reason.
 */
using System;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Lorbenia.MelvoBex.EkrInterface.Utils
{
    //overenie vsetkych XML podpisov v dokumente
    public class Verifier
    {
        private string errorMessage = "";

        public bool Verify(string signedDocument)
        {
            // Reset first, so a message from an earlier call never outlives a later successful
            // check.
            errorMessage = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                // Whitespace is part of the signed content, so dropping it would change digests
                // and fail valid signatures.
                doc.PreserveWhitespace = true;
                doc.LoadXml(signedDocument);

                XmlNodeList signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (signatures.Count == 0)
                {
                    errorMessage = "Dokument neobsahuje XML podpis.";
                    return false;
                }

                foreach (XmlElement signature in signatures)
                {
                    // Each signature gets its own SignedXml over the whole document, so its
                    // references resolve against the full tree.
                    SignedXml signedXml = new SignedXml(doc);
                    signedXml.LoadXml(signature);
                    if (!signedXml.CheckSignature())
                    {
                        errorMessage = "Podpis " + signature.GetAttribute("Id") + " nie je platný.";
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }
    }
}
