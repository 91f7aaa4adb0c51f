/*
 * ASN.1 string types that return their value through GetString.
 */
namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface IAsn1String
	{
		string GetString();
	}
}
