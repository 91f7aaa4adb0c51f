/*
 * Tagged-object parser exposing TagNo and an inner parser per tag.
 */
namespace Lorbenia.Zep.BCCrypto.Asn1
{
	internal interface Asn1TaggedObjectParser : IAsn1Convertible
	{
		int TagNo { get; }
		IAsn1Convertible GetObjectParser(int tag, bool isExplicit);
	}
}
