/*
 * Extension methods on an Encoding that turn text into the Base64 form of its encoded bytes, and
 * turn Base64 back into text. Encoding a null string returns null. Decoding reports failure with a
 * false result instead of throwing.
 */
using System;
using System.Text;

namespace DalraRio.AFIP.CodigoQR
{
    public static class Base64
    {
        public static string ToBase64(this Encoding encoding, string text)
        {
            if (text == null)
                return null;

            var textBytes = encoding.GetBytes(text);
            return Convert.ToBase64String(textBytes);
        }

        public static bool TryParseBase64(this Encoding encoding, string encodedText, out string decodedText)
        {
            if (encodedText == null)
            {
                decodedText = null;
                return false;
            }
            // Malformed Base64 makes Convert.FromBase64String throw, and the catch turns that into
            // false with decodedText null.
            try
            {
                var textBytes = Convert.FromBase64String(encodedText);
                decodedText = encoding.GetString(textBytes);
                return true;
            }
            catch (Exception)
            {
                decodedText = null;
                return false;
            }
        }
    }
}
