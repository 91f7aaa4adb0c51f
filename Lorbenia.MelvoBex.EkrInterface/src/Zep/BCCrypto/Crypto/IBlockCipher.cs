using System;

namespace Lorbenia.Zep.BCCrypto.Crypto
{
    /// <remarks>Base interface for a symmetric key block cipher.</remarks>
    internal interface IBlockCipher
	{
		/// <summary>
		/// The name of the algorithm for this cipher.
		/// </summary>
		string AlgorithmName { get; }

		/// <summary>
		/// Initialise the cipher.
		/// </summary>
		/// <param name="forEncryption">Initialise for encryption if true, for decryption if false.</param>
		/// <param name="parameters">The key or other data required by the cipher.</param>
		/// <exception cref="ArgumentException">If the parameters argument is inappropriate.</exception>
		void Init(bool forEncryption, ICipherParameters parameters);

		/// <returns>The block size for this cipher, in _bytes_.</returns>
		int GetBlockSize();

		/// <summary>
		/// Indicates whether this cipher can handle partial blocks.
		/// </summary>
		/// <value><b>true</b> if the cipher can handle partial blocks; otherwise, <b>false</b>.
		/// </value>
		bool IsPartialBlockOkay { get; }

		/// <remarks>Process one block of input from the array in and write it to the out array.</remarks>
		/// <param name="inBuf">The array containing the input data.</param>
		/// <param name="inOff">The offset into in the array the data starts at.</param>
		/// <param name="outBuf">The array the output data will be copied into.</param>
		/// <param name="outOff">The offset into out the output will start at.</param>
		/// <returns>The number of bytes processed and produced.</returns>
		/// <exception cref="DataLengthException">If there is insufficient data in in, or
		/// space in out.</exception>
		/// <exception cref="InvalidOperationException">If the cipher isn't initialised.</exception>
		int ProcessBlock(byte[] inBuf, int inOff, byte[] outBuf, int outOff);

		/// <summary>
		/// Reset cipher to initialization state.
		/// </summary>
		void Reset();
	}
}
