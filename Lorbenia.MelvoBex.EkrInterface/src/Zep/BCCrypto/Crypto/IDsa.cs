namespace Lorbenia.Zep.BCCrypto.Crypto
{
	/*
	 * The Digital Signature Algorithm - as described in "Handbook of Applied
	 * Cryptography", pages 452 - 453.
	 */
	internal interface IDsa
	{
		/**
		 * return the name of the algorithm.
		 *
		 * @return the algorithm name.
		 */
		string AlgorithmName { get; }

		/**
		 * initialise the signer for signature generation or signature
		 * verification.
		 *
		 * @param forSigning true if we are generating a signature, false otherwise.
		 * @param parameters parameters for signature generation/verification.
		 */
		void Init(bool forSigning, ICipherParameters parameters);

		/**
		 * sign the passed in message (usually the output of a hash function).
		 *
		 * @param message the message to be signed.
		 * @return two big integers representing the r and s values respectively.
		 */
		BigInteger[] GenerateSignature(byte[] message);

		/**
		 * verify the message message against the signature values r and s.
		 *
		 * @param message the message that was supposed to have been signed.
		 * @param r the r signature value.
		 * @param s the s signature value.
		 */
		bool VerifySignature(byte[] message, BigInteger r, BigInteger s);
	}
}
