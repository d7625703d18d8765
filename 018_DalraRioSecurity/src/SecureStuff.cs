/*
 * Holds a licence check result; Valid only for Valid, Invalid for anything but Valid or ForExpire,
 * so ForExpire is neither.
 */
using System.Security.Cryptography;

namespace DalraRio.Security
{
    public class LicencyResult
    {
        public LicencyResponse Response { get; set; }
        public string Message { get; set; }
        public bool Valid { get { return this.Response == LicencyResponse.Valid; } }
        public bool Invalid { get { return this.Response != LicencyResponse.Valid && this.Response != LicencyResponse.ForExpire; } }
    }
}
