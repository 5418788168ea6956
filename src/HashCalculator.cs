using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CommonLibrary.FileDefinitions;
using System.IO;
using System.Security.Cryptography;

namespace KryptoModule.Hash
{
    public class HashCalculator
    {
        private XmlSerializer serializer;

        public HashCalculator()
        {
            serializer = new XmlSerializer(typeof(SystemConfig));
        }

        /// <summary>
        /// Calculates HASH for systemConfig.
        /// </summary>
        public string GetHashFor(SystemConfig sysConfig)
        {
            // The documentation fields are overwritten on the caller's object, so after this call
            // any stored hash, date, time, version, id and compatibility on sysConfig are lost;
            // copy first if they are still needed.
            sysConfig.Documentation.Hash = "";
            sysConfig.Documentation.Date = "";
            sysConfig.Documentation.Time = "";
            sysConfig.Documentation.Version = 0;
            sysConfig.Documentation.Id = "0x0";
            sysConfig.Documentation.Compatibility = 0;
            string outputString = "";
            using (StringWriter serialized = new StringWriter())
            {
                // Only the serialized XML text is hashed, so a config change alters the hash only
                // when it alters the XML.
                serializer.Serialize(serialized, sysConfig);
                outputString = serialized.ToString();
            }
            return CalculateHash(outputString);
        }

        /// <summary>
        /// Calculates HASH for any simple input value (non null).
        /// </summary>
        public string GetHashForAny(string inputValue)
        {
            // Null and empty input both yield null, not a hash, so callers must handle a null
            // result.
            if (String.IsNullOrEmpty(inputValue))
            {
                return null;
            }
            return CalculateHash(inputValue);
        }
        #region private methods

        private string CalculateHash(string outputString)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(outputString));
                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                StringBuilder sBuilder = new StringBuilder();

                // Loop through each byte of the hashed data
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                {
                    // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 becomes a
                    // fixed 32-character string.
                    sBuilder.Append(data[i].ToString("x2"));
                }
                string hashFromString = sBuilder.ToString();
                return FormatingHashValue(hashFromString);
            }
        }

        /// <summary>
        /// Currently returns the value unchanged.
        /// </summary>
        private string FormatingHashValue(string value)
        {
            return value;
        }
        #endregion
    }
}
