/*
 * ASN.1 sequence parser returning one element per ReadObject call.
 */
namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface Asn1SequenceParser : IAsn1Convertible
	{
		IAsn1Convertible ReadObject();
	}
}
