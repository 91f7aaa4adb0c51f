/*
 * ASN.1 set parser returning one element per ReadObject call.
 */
namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface Asn1SetParser : IAsn1Convertible
	{
		IAsn1Convertible ReadObject();
	}
}
