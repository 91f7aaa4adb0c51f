/*
 * Key pair generator configured through Init, then producing pairs with GenerateKeyPair.
 */
namespace Lorbenia.Zep.BCCrypto.Crypto
{
    internal interface IAsymmetricCipherKeyPairGenerator
	{
		void Init(KeyGenerationParameters parameters);

		AsymmetricCipherKeyPair GenerateKeyPair();
	}
}
