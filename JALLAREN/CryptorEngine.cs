/*
 * Encrypts and decrypts text with TripleDES in two separate formats. Encrypt and Decrypt use ECB
 * with PKCS7 padding and Base64 text, keyed by the class key or a caller's key, either raw or
 * through an MD5 hash; a value decrypts only with the same key and the same useHashing choice.
 * phpEncrypt and phpDecrypt use CBC with zero padding, the raw class key, pass as the IV, and
 * lowercase hex text. decryptFile runs the hashed Base64 path over a whole file.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace JALLAREN
{
    public class CryptorEngine
    {
        /// <summary>
        /// Changing it makes all earlier ciphertext unreadable. On the raw paths its UTF-8 or ASCII
        /// bytes become the TripleDES key directly, so they must number 16 or 24 or the Key setter
        /// throws.
        /// </summary>
        protected static string key = "REPLACE_WITH_24BYTE_KEY!";
        /// <summary>
        /// Used only as the CBC IV by the php methods; TripleDES needs 8 IV bytes, so its ASCII
        /// encoding must be exactly 8 bytes long.
        /// </summary>
        protected static string pass = "password";

        /// <summary>
        /// PKCS7 always adds 1 to 8 bytes, so 5 input bytes become 8 bytes of ciphertext and 8
        /// become 16, which Base64 writes as 24 characters. ECB uses no IV, so equal input and key
        /// always give equal output.
        /// </summary>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 always yields 16 bytes, a valid TripleDES key size, so this path accepts a
                // key string of any length.
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                //Release any resource held by the MD5CryptoServiceProvider

                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)

            tdes.Mode = CipherMode.ECB;

            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();

            //transform the specified region of bytes array to resultArray
            byte[] resultArray =
              cTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);

            //Release resources held by TripleDes Encryptor
            tdes.Clear();

            //Return the encrypted data into unreadable string format
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// useHashing must match the value used when encrypting. A wrong key usually leaves invalid
        /// PKCS7 padding and throws CryptographicException, and otherwise yields garbled text;
        /// non-Base64 input throws FormatException before any decryption.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] keyArray;
            //get the byte code of the string

            byte[] toDecryptArray = Convert.FromBase64String(cipherString);

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                //release any resource held by the MD5CryptoServiceProvider
                hashmd5.Clear();
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;

            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;

            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            // Needs a ciphertext length that is a multiple of 8; the PKCS7 bytes are stripped
            // here, leaving exactly the original UTF-8 bytes.
            byte[] resultArray = cTransform.TransformFinalBlock(
                                 toDecryptArray, 0, toDecryptArray.Length);

            //Release resources held by TripleDes Encryptor                
            tdes.Clear();

            //return the Clear decrypted TEXT
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Reads only text made by the Encrypt overload given the same customKey and useHashing.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing, string customKey)
        {
            byte[] keyArray;
            //get the byte code of the string

            byte[] toDecryptArray = Convert.FromBase64String(cipherString);

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(customKey));

                //release any resource held by the MD5CryptoServiceProvider
                hashmd5.Clear();
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(customKey);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;

            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;

            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(
                                 toDecryptArray, 0, toDecryptArray.Length);

            //Release resources held by TripleDes Encryptor                
            tdes.Clear();

            //return the Clear decrypted TEXT
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Same steps as the two-argument Encrypt with customKey in place of the class key; a null
        /// customKey fails at GetBytes before any encryption.
        /// </summary>
        public static string Encrypt(string toEncrypt, bool useHashing, string customKey)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(customKey));

                //Release any resource held by the MD5CryptoServiceProvider

                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(customKey);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)

            tdes.Mode = CipherMode.ECB;

            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();

            //transform the specified region of bytes array to resultArray
            byte[] resultArray =
              cTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);

            //Release resources held by TripleDes Encryptor
            tdes.Clear();

            //Return the encrypted data into unreadable string format
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Zero padding is not removed on decryption, so the result keeps trailing NUL characters,
        /// which callers strip with Replace. The hex must decode to a multiple of 8 bytes, 16
        /// digits per block, or TransformFinalBlock throws; ASCII decoding turns bytes above 127
        /// into '?'.
        /// </summary>
        public static string phpDecrypt(string input)
        {
            TripleDES des = TripleDES.Create();
            des.IV = ASCIIEncoding.ASCII.GetBytes(pass);
            des.Key = ASCIIEncoding.ASCII.GetBytes(key);
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.Zeros;
            ICryptoTransform desDecrypt = des.CreateDecryptor();
            byte[] RawText = Hex2Bin(input);

            byte[] buffer = desDecrypt.TransformFinalBlock(RawText, 0, RawText.Length);
            return (ASCIIEncoding.ASCII.GetString(buffer));
        }

        /// <summary>
        /// Reads two characters per byte, so "0aff" gives {0x0A, 0xFF}; odd-length input makes the
        /// last Substring throw, and a non-hex pair makes byte.Parse throw FormatException.
        /// </summary>
        private static byte[] Hex2Bin(string input)
        {
            byte[] result = new byte[input.Length / 2];
            int count = 0;
            string hexPair;

            for (int i = 0; i < input.Length; i = i + 2)
            {
                hexPair = input.Substring(i, 2);
                result[count++] = byte.Parse(hexPair, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return result;
        }

        /// <summary>
        /// Takes ASCII text and returns lowercase hex. Zero padding fills only to the next multiple
        /// of 8: "hello" becomes 8 bytes and 16 hex digits, while 8 bytes get no extra block, so
        /// trailing NULs in the input can't be told from padding.
        /// </summary>
        public static string phpEncrypt(string toEncrypt)
        {

            byte[] keyb = System.Text.ASCIIEncoding.ASCII.GetBytes(key);
            byte[] passb = System.Text.ASCIIEncoding.ASCII.GetBytes(pass);
            byte[] toEncryptBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncrypt);

            byte[] Results = new byte[0];

            TripleDES TDESAlgorithm = TripleDES.Create();

            TDESAlgorithm.IV = passb;
            TDESAlgorithm.Key = keyb; 
            TDESAlgorithm.Mode = CipherMode.CBC;
            TDESAlgorithm.Padding = PaddingMode.Zeros;

            ICryptoTransform TdesEncrypt = TDESAlgorithm.CreateEncryptor();

            Results = TdesEncrypt.TransformFinalBlock(toEncryptBytes, 0, toEncryptBytes.Length);

            return Bin2Hex(Results);
        }

        private static string Bin2Hex(byte[] bin)
        {
            StringBuilder s = new StringBuilder(bin.Length * 2);

            foreach (byte b in bin)
                s.Append(b.ToString("x").PadLeft(2, '0'));


            return s.ToString();

        }

        /// <summary>
        /// The file must hold exactly what Encrypt(text, true) returned; Convert.FromBase64String
        /// ignores whitespace such as a trailing newline.
        /// </summary>
        public static string decryptFile(string file)
        {
            StreamReader myStreamReader = File.OpenText(file);
            string theContents = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            return Decrypt(theContents, true);
        }

    }
}
