/*
 * Parser view of an ASN.1 octet string, exposing its contents as a Stream.
 */
using System.IO;

namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface Asn1OctetStringParser : IAsn1Convertible
	{
		Stream GetOctetStream();
	}
}
