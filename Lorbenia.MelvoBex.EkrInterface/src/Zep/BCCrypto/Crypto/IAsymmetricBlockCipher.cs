namespace Lorbenia.Zep.BCCrypto.Crypto
{
	/// <remarks>Base interface for a public/private key block cipher.</remarks>
	internal interface IAsymmetricBlockCipher
	{
		/// <summary>The name of the algorithm for this cipher.</summary>
		string AlgorithmName { get; }

		/// <summary>
		/// Initialise the cipher.<br/>
		/// Parameter can either be an AsymmetricKeyParameter or a ParametersWithRandom.
		/// </summary>
		void Init(bool forEncryption, ICipherParameters parameters);

		/// <summary>
		/// Maximum size for an input block to <c>ProcessBlock</c>.
		/// </summary>
		int GetInputBlockSize();

		/// <summary>
		/// Maximum size of the output block that will be retured by <c>ProcessBlock</c>.
		/// </summary>
		int GetOutputBlockSize();

		/// <summary>
		/// Returns a new array. inLen is meant to stay within GetInputBlockSize for the chosen
		/// direction.
		/// </summary>
		byte[] ProcessBlock(byte[] inBuf, int inOff, int inLen);
	}
}
