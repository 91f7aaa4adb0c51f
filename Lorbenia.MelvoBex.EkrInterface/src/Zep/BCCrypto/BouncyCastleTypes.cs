// Mena z BouncyCastle, ktore pouzivaju rozhrania Zep/BCCrypto; typy dodava balik BouncyCastle.Cryptography.
global using Asn1Object = Org.BouncyCastle.Asn1.Asn1Object;
global using ICipherParameters = Org.BouncyCastle.Crypto.ICipherParameters;
global using KeyGenerationParameters = Org.BouncyCastle.Crypto.KeyGenerationParameters;
global using AsymmetricCipherKeyPair = Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair;
global using BigInteger = Org.BouncyCastle.Math.BigInteger;
