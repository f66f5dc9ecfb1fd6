using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace KCF600
{
    /// <summary>
    /// Encrypts the values kept in the registry (user passwords, registration) with a secret of
    /// this machine, and compares secure strings.
    /// </summary>
    public static class CryptingFcts
    {
        private static readonly byte[] entropy = Encoding.Unicode.GetBytes("KCF600 registry value");

        public static string EncryptString(SecureString input)
        {
            byte[] encrypted = ProtectedData.Protect(Encoding.Unicode.GetBytes(ToInsecureString(input)),
                entropy, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// A value that can't be decrypted gives an empty secure string, which no password of
        /// the login window matches (an empty password is refused by SecureStringEqual).
        /// </summary>
        public static SecureString DecryptString(string encryptedData)
        {
            try
            {
                byte[] decrypted = ProtectedData.Unprotect(Convert.FromBase64String(encryptedData),
                    entropy, DataProtectionScope.LocalMachine);
                return ToSecureString(Encoding.Unicode.GetString(decrypted));
            }
            catch (Exception)
            {
                return new SecureString();
            }
        }

        public static SecureString ToSecureString(string input)
        {
            SecureString secure = new SecureString();
            foreach (char c in input)
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>Exact comparison; an empty value equals nothing.</summary>
        public static bool SecureStringEqual(SecureString s1, SecureString s2)
        {
            if (s1 == null || s2 == null || s1.Length == 0 || s1.Length != s2.Length)
                return false;
            return ToInsecureString(s1) == ToInsecureString(s2);
        }

        private static string ToInsecureString(SecureString input)
        {
            IntPtr ptr = Marshal.SecureStringToBSTR(input);
            try
            {
                return Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(ptr);
            }
        }
    }
}
