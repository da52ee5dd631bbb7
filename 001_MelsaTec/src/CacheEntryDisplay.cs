/*
 * Provides an MD5 digest helper and a TripleDES CBC cipher whose key and IV both come from one
 * string. Onresize runs a byte array through either of the cipher's transforms. NameEast builds an
 * instance from the product id to encrypt a license file and to decrypt it again.
 */
#region Using

using System.Security.Cryptography;
using System.Text;
using System.IO;

#endregion

namespace MelsaTec
{
    public class CacheEntryDisplay
    {
        /// <summary>
        /// Hashes the ASCII bytes of the input and appends each of the 16 hash bytes, in order,
        /// formatted with LevelWell.Background. Characters outside ASCII become '?' before hashing.
        /// </summary>
        public static string Permit(string channels)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(channels));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString(LevelWell.Background));
            return sb.ToString();
        }

        public TripleDES Error;
        public ICryptoTransform Elapsed;
        public ICryptoTransform Collection;

        /// <summary>
        /// LibConv.Info(value) must return at least 32 characters. Characters 0–23 become the key
        /// and 24–31 the IV, which for ASCII text gives a 24-byte key and the 8-byte IV that
        /// TripleDES requires. A shorter result makes Substring throw.
        /// </summary>
        public CacheEntryDisplay(string value)
        {
            Error = TripleDES.Create();
            Error.Key = Encoding.UTF8.GetBytes(
                LibConv.Info(value).Substring(0, 24));
            Error.IV = Encoding.UTF8.GetBytes(
                LibConv.Info(value).Substring(24, 8));
            Error.Mode = CipherMode.CBC;
            // Zero padding is not stripped on decryption, so decrypted data can end with up to 7
            // extra zero bytes.
            Error.Padding = PaddingMode.Zeros;
            // Elapsed decrypts and Collection encrypts with the same key and IV. Callers pick one
            // and pass it to Onresize or to a CryptoStream.
            this.Elapsed = Error.CreateDecryptor(Error.Key, Error.IV);
            this.Collection = Error.CreateEncryptor(Error.Key, Error.IV);
        }

        public byte[] Onresize(byte[] @object, ICryptoTransform value)
        {
            MemoryStream ms = new MemoryStream();
            // Disposing the CryptoStream flushes the final padded block into ms. ToArray still
            // works after the MemoryStream is closed.
            using (CryptoStream cs = new CryptoStream(ms, value, CryptoStreamMode.Write))
            {
                cs.Write(@object, 0, @object.Length);
            }
            return ms.ToArray();
        }
    }
}
