/*
 * Provides two separate encryption schemes. Encrypt and Decrypt turn a string into Base64 Rijndael
 * ciphertext and back, deriving the key and IV from the running assembly's full name. EncryptFile
 * and DecryptFile rewrite a file in place with DES, using the bytes of the _key string set in the
 * constructor as both key and IV. The string pair and the file pair share no key material, so a
 * value can only be decrypted by the partner of the method that encrypted it. Decrypt returns its
 * input unchanged on any failure, and the file methods report every failure as false rather than
 * throwing.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;

namespace OBRITO
{
    public class CryptoHelper
    {
        /// <summary>
        /// Key text for the file methods. Its ASCII bytes are used as both the DES key and the IV,
        /// so EncryptFile and DecryptFile only round-trip while it stays unchanged. DES rejects any
        /// byte length other than eight, and the file methods report that as false.
        /// </summary>
        private String _key;

        public CryptoHelper()
        {
            _key = "?O????&?";
        }

        public String Encrypt(String decryptedString)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();

            // The assembly's full name is the password, so the derived key changes whenever that
            // name changes. Text encrypted under one name then fails to decrypt under another, and
            // Decrypt hands back the ciphertext unchanged.
            String asmPwd = Assembly.GetExecutingAssembly().FullName;

            // Text is encoded as UTF-16, two bytes per character, and Decrypt decodes with the
            // same encoding.
            byte[] plainText = Encoding.Unicode.GetBytes(decryptedString);
            // The salt is the decimal length of the full name in ASCII; for example, a
            // 52-character name gives the two bytes of "52".
            byte[] salt = Encoding.ASCII.GetBytes(asmPwd.Length.ToString());

            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(asmPwd, salt);

            // Consecutive GetBytes calls continue the derived sequence. The first 32 bytes become
            // a 256-bit key and the next 16 become the IV, matching Rijndael's default 128-bit
            // block. Decrypt repeats the same two calls in the same order to get identical values.
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(plainText, 0, plainText.Length);
            // Writes the final padded block. Without it, the last block would be missing from
            // memoryStream and the ciphertext could not be decrypted.
            cryptoStream.FlushFinalBlock();

            byte[] cipherBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(cipherBytes);
        }

        public String Decrypt(String encryptedString)
        {
            String decryptedString;

            RijndaelManaged rijndaelCipher = new RijndaelManaged();

            String asmPwd = Assembly.GetExecutingAssembly().FullName;

            try
            {
                // Any failure from here on, such as input that is not Base64 or ciphertext made
                // under another key, ends in the catch below.
                byte[] encryptedData = Convert.FromBase64String(encryptedString);
                byte[] salt = Encoding.ASCII.GetBytes(asmPwd.Length.ToString());

                PasswordDeriveBytes secretKey = new PasswordDeriveBytes(asmPwd, salt);

                ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                MemoryStream memoryStream = new MemoryStream(encryptedData);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

                // The plaintext cannot be longer than the ciphertext because padding only adds
                // bytes, so a buffer of encryptedData.Length always fits; decryptedCount trims it
                // to the real length before decoding.
                byte[] plainText = new byte[encryptedData.Length];

                int decryptedCount = cryptoStream.Read(plainText, 0, plainText.Length);

                memoryStream.Close();
                cryptoStream.Close();

                return (decryptedString = Encoding.Unicode.GetString(plainText, 0, decryptedCount));
            }
            catch
            {
                // On failure the input is returned as is, so a string that was never encrypted
                // passes through Decrypt unchanged.
                return (decryptedString = encryptedString);
            }
        }

        public Boolean EncryptFile(string filename)
        {
            Boolean bRetVal;
            try
            {
                // A missing file returns false without touching anything.
                if ( File.Exists(filename))
                {
                    // Open input file
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);

                    // Get file size
                    Byte[] fData = new Byte[fs.Length];

                    // Read file into buffer
                    fs.Read(fData, 0, fData.Length);
                    // The whole file is held in fData and the read handle is closed before the
                    // same path is reopened with FileMode.Create. That reopening truncates the
                    // file, so the encrypted bytes replace the original contents.
                    fs.Close();

                    // Open output file 
                    FileStream fs1 = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    DESCryptoServiceProvider crypt = new DESCryptoServiceProvider();

                    Byte[] bKey = Encoding.ASCII.GetBytes(_key);
                    Byte[] bInit = Encoding.ASCII.GetBytes(_key);
                    
                    crypt.Key = bKey;
                    crypt.IV = bInit;

                    ICryptoTransform fsEncrypt = crypt.CreateEncryptor();
                    CryptoStream cs = new CryptoStream(fs1, fsEncrypt, CryptoStreamMode.Write);
                    
                    // Write data to file
                    cs.Write(fData, 0, fData.Length);
                    // Closing the CryptoStream writes the final padded block and also closes fs1.
                    cs.Close();
                    fs1.Close();
                    
                    // Operation successful
                    bRetVal = true;
                }
                else
                {
                    // No file, so no encryption
                    bRetVal = false;
                }
            }
            catch(Exception)
            {
                // Something went wrong, so fail
                bRetVal = false;    
            }
            return bRetVal;  
        }

        public Boolean DecryptFile(string filename)
        {
            Boolean bRetVal;
            try
            {
                if ( File.Exists(filename))
                {
                    DESCryptoServiceProvider crypt = new DESCryptoServiceProvider();

                    Byte[] bKey = Encoding.ASCII.GetBytes(_key);
                    Byte[] bInit = Encoding.ASCII.GetBytes(_key);

                    crypt.Key = bKey;
                    crypt.IV = bInit;

                    // Plaintext goes to a sibling file named by appending "_tmp", so "data.cfg"
                    // becomes "data.cfg_tmp". An existing file of that name is overwritten by
                    // FileMode.Create.
                    string sTempFile = filename + "_tmp";
                    
                    // Open input file
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);

                    // Decrypt and write to temp file
                    ICryptoTransform fsEncrypt = crypt.CreateDecryptor();
                    CryptoStream cs = new CryptoStream(fs, fsEncrypt, CryptoStreamMode.Read);
                    FileStream sw = new FileStream(sTempFile, FileMode.Create, FileAccess.Write);
                    byte[] buf = new byte[4096];
                    int n;
                    while ((n = cs.Read(buf, 0, buf.Length)) > 0) sw.Write(buf, 0, n);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    
                    // Rename temp file over original
                    File.Delete(filename);
                    // The original is deleted only after the temporary file is fully written and
                    // closed. File.Move fails if the target exists, which is why the delete comes
                    // first.
                    File.Move(sTempFile,filename);

                    // Operation successful
                    bRetVal = true;
                }
                else
                {
                    // Input file does not exist, so no decryption
                    bRetVal = false;
                }
            }
            catch(Exception)
            {
                // Any exception, including bad padding from a mismatched key, makes the method
                // return false.
                bRetVal = false;       // something went wrong, so fail
            }
            return bRetVal;  
        }
    }
}
