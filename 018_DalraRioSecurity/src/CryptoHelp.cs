/*
 * Encrypts files into a container and reads them back, and also offers string encryption with
 * TripleDES and an MD5 hex helper. EncryptFile writes a plain 16-byte IV and 16-byte salt, then,
 * through a Rijndael CryptoStream with a 256-bit key, the original length, a fixed tag, the file
 * bytes and a SHA-256 of those bytes. DecryptFile reads that layout back in the same order, throws
 * CryptoHelpException on a tag, hash or length mismatch, and returns the plaintext from memory.
 * Both rebuild the key from the password and stored salt through CreateRijndael. Encrypt and
 * Decrypt are a matched pair: same key handling, mode and padding, with Base64 in between.
 */
namespace DalraRio.Security
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Raised by DecryptFile when the tag, the trailing hash or the body length does not match what
    /// the container says.
    /// </summary>
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg)
            : base(msg)
        { }
    }
    public class CryptoHelper
    {
        /// <summary>
        /// Written right after the length inside the encrypted stream; DecryptFile compares the
        /// decrypted value with this constant, so a different value means the key or the data do
        /// not match.
        /// </summary>
        private const ulong FC_TAG = 18158797384510146255;
        /// <summary>
        /// In DecryptFile this also sets the read pattern: a 300000-byte body gives 300000 / 131072
        /// = 2 full reads and 300000 % 131072 = 37856 bytes of slack.
        /// </summary>
        private const int BUFFER_SIZE = 131072; //128kb

        /// <summary>
        /// One shared generator, used only through GenerateRandomBytes for each new IV and salt.
        /// </summary>
        private static RandomNumberGenerator rand = new RNGCryptoServiceProvider();

        public static void EncryptFile(string inFile, string outFile, string password)
        {
            using (FileStream fsIn = File.OpenRead(inFile))
            {
                using (FileStream fsOut = File.OpenWrite(outFile))
                {
                    //big file support, up to 8 exabytes
                    //google /c#: file size: int or long? for the why int is not enough
                    long fileSize = fsIn.Length;
                    int size = (int)fileSize;
                    byte[] buffer = new byte[BUFFER_SIZE];

                    int read = -1;
                    int totalBytes = 0;

                    // A fresh IV and salt on every call, so encrypting the same file twice with
                    // the same password gives different output.
                    byte[] iv = GenerateRandomBytes(16);
                    byte[] salt = GenerateRandomBytes(16);
                    var aes = CreateRijndael(password, salt);
                    aes.IV = iv;

                    //https://technet.microsoft.com/en-us/library/dd835072.aspx
                    //https://technet.microsoft.com/en-us/library/dd835027.aspx
                    //First thing is to store plain IV and Salt, if I store it inside the encrypted container would be much more complex
                    fsOut.Write(iv, 0, iv.Length);
                    // The IV and salt go out unencrypted before the CryptoStream wraps fsOut;
                    // DecryptFile reads exactly these 32 bytes first to rebuild the key and IV.
                    fsOut.Write(salt, 0, salt.Length);

                    //nested USINGs fixed writing empty bytes to file
                    //http://stackoverflow.com/questions/25952267/encrypted-output-stream-in-net-why-do-i-need-to-dispose-before-reading-last
                    //https://msdn.microsoft.com/en-us/library/system.security.cryptography.cryptostreammode(v=vs.110).aspx
                    HashAlgorithm hasher = SHA256.Create();
                    // The second stream only feeds the SHA-256 transform and discards its output
                    // into Stream.Null; the hash itself is what is wanted.
                    using (CryptoStream encStream = new CryptoStream(fsOut, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    using (CryptoStream hashEncStream = new CryptoStream(Stream.Null, hasher, CryptoStreamMode.Write))
                    {
                        BinaryWriter bw = new BinaryWriter(encStream);
                        // Header inside the ciphertext: an Int64 length and then the UInt64 tag,
                        // 16 bytes that DecryptFile reads back in this order.
                        bw.Write(fileSize);
                        bw.Write(FC_TAG);

                        //data may be bigger than buffer, iterate
                        while ((read = fsIn.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            encStream.Write(buffer, 0, read);
                            // Each chunk goes both to the cipher and to the hash, so the hash
                            // covers the file body only and not the header.
                            hashEncStream.Write(buffer, 0, read);
                            totalBytes += read;
                        }

                        //http://stackoverflow.com/questions/5341494/c-net-md5-hashing-and-cryptostreammode-write-problem
                        hashEncStream.Flush();
                        // Closing the hashing stream runs the final hash block; hasher.Hash is not
                        // available before that.
                        hashEncStream.Close();

                        byte[] hashResult = hasher.Hash;
                        // The 32-byte hash is appended inside the encryption, after the body,
                        // where DecryptFile expects it.
                        encStream.Write(hashResult, 0, hashResult.Length);

                        encStream.Flush();
                        // Closing writes the last PKCS7-padded block, and without it the final
                        // partial block is lost; by default it also closes fsOut.
                        encStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the decrypted body as a byte array, so the whole plaintext is held in memory.
        /// </summary>
        public static byte[] DecryptFile(string inFile, string password)
        {
            using (FileStream fsIn = File.OpenRead(inFile))
            {
                using (MemoryStream msOut = new MemoryStream())
                {
                    int fileSize = (int)fsIn.Length;

                    byte[] buffer = new byte[BUFFER_SIZE];

                    int read = -1;
                    int totalBytesRead = 0;
                    int totalBytesWritten = 0;

                    byte[] iv = new byte[16];
                    // The first 16 bytes are the IV and the next 16 the salt, in the order
                    // EncryptFile wrote them.
                    fsIn.Read(iv, 0, 16);

                    byte[] salt = new byte[16];
                    fsIn.Read(salt, 0, 16);
                    var aes = CreateRijndael(password, salt);
                    aes.IV = iv;

                    totalBytesRead = 16 + 16;

                    long fileSize2 = -1;
                    HashAlgorithm hasher = SHA256.Create();
                    // fsIn is now positioned just past the 32-byte plain prefix, so decryption
                    // starts at the first ciphertext byte.
                    using (CryptoStream decStream = new CryptoStream(fsIn, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (CryptoStream hashDecStream = new CryptoStream(Stream.Null, hasher, CryptoStreamMode.Write))
                    {
                        //handle BinaryReader differntly than others here
                        BinaryReader br = new BinaryReader(decStream);
                        fileSize2 = br.ReadInt64();
                        ulong tag = br.ReadUInt64();

                        if (FC_TAG != tag)
                            throw new CryptoHelpException("File Corrupted!");

                        // Reading whole buffers and then exactly the remainder stops the body
                        // reads at the header length, leaving the hash trailer unread.
                        long numReads = fileSize2 / BUFFER_SIZE;
                        long slack = fileSize2 % BUFFER_SIZE;

                        for (int i = 0; i < numReads; ++i)
                        {
                            // With throwOnEndOfStream false, ReadAtLeast keeps reading until the
                            // buffer is full or the stream ends, so a truncated file gives a short
                            // count instead of an exception.
                            read = decStream.ReadAtLeast(buffer, buffer.Length, false);
                            msOut.Write(buffer, 0, read);
                            hashDecStream.Write(buffer, 0, read);
                            totalBytesRead += read;
                            totalBytesWritten += read;
                        }

                        if (slack > 0)
                        {
                            // The span is exactly slack bytes long, so the 32 hash bytes that
                            // follow are not taken into the body.
                            read = decStream.ReadAtLeast(buffer.AsSpan(0, (int)slack), (int)slack, false);
                            msOut.Write(buffer, 0, read);
                            hashDecStream.Write(buffer, 0, read);
                            totalBytesRead += read;
                            totalBytesWritten += read;
                        }

                        //http://stackoverflow.com/questions/5341494/c-net-md5-hashing-and-cryptostreammode-write-problem
                        hashDecStream.Flush();
                        // Closing finalizes the hash of the decrypted body so it can be compared
                        // with the stored one.
                        hashDecStream.Close();

                        byte[] hashResult = hasher.Hash;
                        // HashSize is 256 bits for SHA-256, so this is 32 bytes, the length
                        // EncryptFile appended.
                        byte[] expectedHashResult = new byte[(hasher.HashSize / 8)];
                        read = decStream.ReadAtLeast(expectedHashResult, expectedHashResult.Length, false);

                        // A short read of the trailer or any differing byte counts as corruption.
                        if (expectedHashResult.Length != read || !CheckByteArrays(expectedHashResult, hashResult))
                            throw new CryptoHelpException("File Corrupted!");
                    }

                    // Catches input that ended before the length stored in the header was reached.
                    if (totalBytesWritten != fileSize2)
                    {
                        msOut.Dispose();
                        msOut.Close();

                        throw new CryptoHelpException("File Sizes don't match!");
                    }

                    return msOut.ToArray();
                }
            }
        }

        /// <summary>
        /// PasswordDeriveBytes with SHA256 and 1000 iterations gives the same 32 bytes for the same
        /// password and salt, which lets DecryptFile rebuild the key from the stored salt; callers
        /// set the IV themselves.
        /// </summary>
        private static SymmetricAlgorithm CreateRijndael(string password, byte[] salt)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt, "SHA256", 1000);
            var aesManaged = Rijndael.Create();
            aesManaged.KeySize = 256;
            aesManaged.Key = pdb.GetBytes(32);
            aesManaged.Padding = PaddingMode.PKCS7;
            return aesManaged;
        }

        private static byte[] GenerateRandomBytes(int count)
        {
            byte[] ba = new byte[count];

            rand.GetBytes(ba);

            return ba;
        }

        /// <summary>
        /// ASCII encoding turns non-ASCII characters into '?' before hashing; the 16-byte MD5
        /// becomes 32 uppercase hex characters.
        /// </summary>
        public static string GenerateMD5Hash(string input)
        {
            // Use input string to calculate MD5 hash
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase digits per byte, for example 10 becomes "0A".
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        //https://msdn.microsoft.com/en-us/library/aa720502(v=vs.71).aspx
        //http://stackoverflow.com/a/441697
        public static string Encrypt(string textToEncrypt, string securityKey, bool useHashing = true)
        {
            // With useHashing the key is the 16-byte MD5 of the UTF-8 key text, a length TripleDES
            // accepts; without it the raw bytes must themselves be 16 or 24 bytes long or setting
            // Key throws.
            byte[] keyArray;
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(textToEncrypt);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                hashmd5.Clear();
            }
            else
                keyArray = Encoding.UTF8.GetBytes(securityKey);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            // PKCS7 pads up to a multiple of the 8-byte block, so a 5-byte text becomes 8 bytes
            // and 12 Base64 characters.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                toEncryptArray.Length);
            tdes.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        public static string Decrypt(string cipherString, string securityKey, bool useHashing = true)
        {
            // Reverses Encrypt and needs the same securityKey and useHashing value that produced
            // the text.
            byte[] keyArray;
            // Text that is not valid Base64 throws FormatException here.
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                hashmd5.Clear();
            }
            else
            {
                keyArray = Encoding.UTF8.GetBytes(securityKey);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            // A wrong key or altered input can make the padding check in TransformFinalBlock throw
            // CryptographicException.
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                toEncryptArray.Length);
            tdes.Clear();
            return Encoding.UTF8.GetString(resultArray);
        }

        #region private static methods


        /// <summary>
        /// Compares element by element, returning false on a length difference or at the first
        /// differing byte.
        /// </summary>
        static bool CheckByteArrays(byte[] b1, byte[] b2)
        {
            if (b1.Length == b2.Length)
            {
                for (int i = 0; i < b1.Length; ++i)
                {
                    if (b1[i] != b2[i])
                        return false;
                }

                return true;
            }
            else
                return false;

        }

        #endregion
    }
}
