using System.Security.Cryptography;

namespace DalraRio.Security
{
    public enum LicencyResponse
    {
        Valid = 0,
        Invalid = 1,
        TooManyMachines = 2,
        ForExpire = 3,
        Missing = 4,
    }

    public class LicencyResult
    {
        public LicencyResponse Response { get; set; }
        public string Message { get; set; }
        public bool Valid { get { return this.Response == LicencyResponse.Valid; } }
        public bool Invalid { get { return this.Response != LicencyResponse.Valid && this.Response != LicencyResponse.ForExpire; } }
    }

    public enum DateTimeResponse
    {
        Valid = 0,
        InvalidDateTime = 1,
        DateTimeForce = 2,
        PunchAndGoOffLine = 3,
        PunchAndLeaveOffLine = 4,
        PunchAndResumeOffLine = 5
    }

    public enum EnvironmentType
    {
        Undefined = 1,
        Development = 2,
        Testing = 3,
        Research = 4,
        Production = 5
    }
}
