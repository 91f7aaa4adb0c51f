/*
 * Anything convertible to an Asn1Object through ToAsn1Object.
 */
namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface IAsn1Convertible
	{
        Asn1Object ToAsn1Object();
	}
}
