/*
 * Checks user credentials against the Seguridad_Usuarios table. It also reads, writes and checks
 * small encrypted files that tie a licence expiry date, or a last-seen date, to this machine's
 * hard-drive serial. Every file routine derives its key the same way: it takes the MD5 hash of the
 * serial from CryptoHelper and uses the hash's first 8 characters as the cipher key, while the
 * hash itself is the machine token stored inside. GenerateLicency writes the licence file that
 * ValidateLicency2, the dated ValidateLicency overload and ValidateEnvironmentLicency read back.
 * GenerateDateTime writes the date file that ValidateDateTime reads and rewrites. The validators
 * sort days left until expiry into Expired (below 0), ForExpire (below 7) or Valid.
 */
using DalraRio.Library;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Management;
using System.Text;

namespace DalraRio.Security
{
    public static class SecurityHelper
    {
        /// <summary>
        /// Returns the Guid of the active user whose name and password both match. Quotes in both
        /// values are doubled first, so a'b is sent as 'a''b'. Any failure reading the result, such
        /// as no matching row making Rows[0] throw or a value that is not a Guid, yields
        /// Guid.Empty, so callers test for Guid.Empty instead of catching.
        /// </summary>
        public static Guid ValidateUser(string UserName, string Password)
        {
            string strCommand = @"SELECT Guid
                           FROM Seguridad_Usuarios 
                           WHERE UserName = '{0}' 
                           AND Password = '{1}'
                           AND Activo = 1";

            DataSet dsResult = DataAccessHelper.ExecuteCommandDataSet(string.Format(strCommand, EscapeSqlLiteral(UserName), EscapeSqlLiteral(Password)));

            try
            {
                return Guid.Parse(dsResult.Tables[0].Rows[0][0].ToString());
            }
            catch
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Same check keyed by the user's Guid, which is formatted straight into the quotes; only
        /// the password goes through EscapeSqlLiteral. Returns true when at least one active row
        /// matches, and false on any error reading the result.
        /// </summary>
        public static bool ValidateUser(Guid UserID, string Password)
        {
            string strCommand = @"SELECT Guid 
                           FROM Seguridad_Usuarios 
                           WHERE Guid = '{0}' 
                           AND Password = '{1}'
                           AND Activo = 1";

            DataSet dsResult = DataAccessHelper.ExecuteCommandDataSet(string.Format(strCommand, UserID, EscapeSqlLiteral(Password)));

            try
            {
                return dsResult.Tables[0].Rows.Count > 0;
            }
            catch
            {
                return false;
            }
        }

        private static string EscapeSqlLiteral(string value)
        {
            // null becomes an empty string before each single quote is doubled, so the query never
            // receives a null argument.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Reads the licence with DecryptFile as raw bytes decoded as ASCII, expecting "ddMMyyyy
        /// token" separated by a space. Here the token is compared with the 8-character hash
        /// prefix, whereas GenerateLicency writes the full hash as the token.
        /// </summary>
        public static LicencyResponse ValidateLicency(string licencyFile)
        {
            if (!File.Exists(licencyFile))
                return LicencyResponse.Missing;

            TimeSpan days;

            string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber()).Substring(0, 8);

            try
            {
                byte[] decrypted = CryptoHelper.DecryptFile(licencyFile, hashClient);

                string[] licencyCode = Encoding.ASCII.GetString(decrypted).Split(' ');

                if (string.Compare(hashClient, licencyCode[1]) != 0)
                {
                    return LicencyResponse.Invalid;
                }

                // The expiry parses to midnight of its day, so days is expiry minus the current
                // moment. Any time after midnight on the expiry day gives a small negative value
                // and Expired; noon three days before expiry gives 2.5 and ForExpire.
                days = DateTime.ParseExact(licencyCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                            System.Globalization.DateTimeStyles.None).
                                                                            Subtract(DateTimeHelper.LocalNow);
            }
            catch
            {
                // A decrypt error, fewer than two tokens or a malformed date all map to Invalid
                // instead of propagating.
                return LicencyResponse.Invalid;
            }

            if (days.TotalDays < 0)
            {
                return LicencyResponse.Expired;
            }
            else if (days.TotalDays < 7)
            {
                return LicencyResponse.ForExpire;
            }

            return LicencyResponse.Valid;
        }

        /// <summary>
        /// Same checks as the overload above, but reads the file as text, decrypts the string with
        /// CryptoHelper.Decrypt and compares the second token with the full hash, which is the
        /// format GenerateLicency writes.
        /// </summary>
        public static LicencyResponse ValidateLicency2(string licencyFile)
        {
            if (!File.Exists(licencyFile))
            {
                return LicencyResponse.Missing;
            }

            TimeSpan days;

            try
            {
                string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

                string code = File.ReadAllText(licencyFile);

                string[] licencyCode = CryptoHelper.Decrypt(code, hashClient.Substring(0, 8), true).Split(' ');

                if (string.Compare(hashClient, licencyCode[1]) != 0)
                {
                    return LicencyResponse.Invalid;
                }

                days = DateTime.ParseExact(licencyCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                            System.Globalization.DateTimeStyles.None).
                                                                            Subtract(DateTimeHelper.LocalNow);
            }
            catch
            {
                return LicencyResponse.Invalid;
            }

            if (days.TotalDays < 0)
            {
                return LicencyResponse.Expired;
            }
            else if (days.TotalDays < 7)
            {
                return LicencyResponse.ForExpire;
            }

            return LicencyResponse.Valid;
        }

        /// <summary>
        /// Reads the fixed licence path and measures against the caller's FechaActual instead of
        /// the clock, filling Response and Message. FechaVto is assigned only after the hash
        /// matches and the date parses; on Missing or Invalid it keeps the caller's value.
        /// </summary>
        public static LicencyResult ValidateLicency(DateTime FechaActual, ref DateTime FechaVto)
        {
            LicencyResult licencyResult = new LicencyResult();

            if (!File.Exists("C:\\DalraRio\\DalraRio.lnc"))
            {
                licencyResult.Response = LicencyResponse.Missing;
                licencyResult.Message = "Necesita Activar su Licencia!";
                return licencyResult;
            }

            TimeSpan days;

            try
            {
                string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

                string code = File.ReadAllText("C:\\DalraRio\\DalraRio.lnc");

                string[] licencyCode = CryptoHelper.Decrypt(code, hashClient.Substring(0, 8), true).Split(' ');

                if (string.Compare(hashClient, licencyCode[1]) != 0)
                {
                    licencyResult.Response = LicencyResponse.Invalid;
                    licencyResult.Message = "Código hash del cliente Inválido!";
                    return licencyResult;
                }

                FechaVto = DateTime.ParseExact(licencyCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                            System.Globalization.DateTimeStyles.None);
                days = FechaVto.Subtract(FechaActual);
            }
            catch (Exception ex)
            {
                licencyResult.Response = LicencyResponse.Invalid;
                // The exception's own text becomes the message shown to the caller.
                licencyResult.Message = ex.Message;
                return licencyResult;
            }

            if (days.TotalDays < 0)
            {
                licencyResult.Response = LicencyResponse.Expired;
                licencyResult.Message = "Licencia Expirada el " + FechaVto.ToString("dd/MM/yyyy");
            }
            else if (days.TotalDays < 7)
            {
                licencyResult.Response = LicencyResponse.ForExpire;
                // "n0" rounds TotalDays to a whole number, so 6.6 days shows as 7 and 2.4 as 2.
                licencyResult.Message = string.Format("Su licencia expira en {0} días", days.TotalDays.ToString("n0"));
            }
            else
            {
                // Message is left unset on the Valid path.
                licencyResult.Response = LicencyResponse.Valid;
            }
            return licencyResult;
        }

        /// <summary>
        /// Reads the licence like ValidateLicency2, plus a third token naming the environment. A
        /// missing file returns the object exactly as constructed. Any exception sets Invalid,
        /// including a licence with only two tokens: there licencyCode[2] throws after
        /// LicencyResponse was already set, and the catch overrides it.
        /// </summary>
        public static LicencyEnvironmentEnt ValidateEnvironmentLicency(string licencyFile)
        {
            LicencyEnvironmentEnt ret = new LicencyEnvironmentEnt();

            if (!File.Exists(licencyFile))
            {
                return ret;
            }

            try
            {
                TimeSpan days;

                string pathDev = "C:/DalraRio/Development";
                string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

                string code = File.ReadAllText(licencyFile);

                string[] licencyCode = CryptoHelper.Decrypt(code, hashClient.Substring(0, 8), true).Split(' ');

                if (string.Compare(hashClient, licencyCode[1]) != 0)
                {
                    ret.LicencyResponse = LicencyResponse.Invalid;
                    return ret;
                }

                days = DateTime.ParseExact(licencyCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                            System.Globalization.DateTimeStyles.None).
                                                                            Subtract(DateTimeHelper.LocalNow);

                if (days.TotalDays < 0)
                {
                    ret.LicencyResponse = LicencyResponse.Expired;
                }
                else if (days.TotalDays < 7)
                {
                    ret.LicencyResponse = LicencyResponse.ForExpire;
                }
                else
                {
                    ret.LicencyResponse = LicencyResponse.Valid;
                }

                // A file at pathDev forces Development whatever the token says; File.Exists is
                // true only for a file, so a folder at this path does not count.
                if (File.Exists(pathDev))
                {
                    ret.EnvironmentResponse = EnvironmentType.Development;
                }
                else
                {
                    // Tokens are matched case-sensitively, and anything other than the three
                    // listed gives Undefined.
                    switch (licencyCode[2])
                    {
                        case "DESA":
                            ret.EnvironmentResponse = EnvironmentType.Development;
                            break;
                        case "PROD":
                            ret.EnvironmentResponse = EnvironmentType.Production;
                            break;
                        case "TEST":
                            ret.EnvironmentResponse = EnvironmentType.Testing;
                            break;
                        default:
                            ret.EnvironmentResponse = EnvironmentType.Undefined;
                            break;
                    }
                }
            }
            catch
            {
                ret.LicencyResponse = LicencyResponse.Invalid;
            }

            return ret;
        }

        public static LicencyResult ValidateLicencyOffline(int Codigo)
        {
            LicencyResult ret = new LicencyResult();

            string code = string.Format("{0}{1}", DateTime.Today.ToString("yyyyMM"), Codigo);
            string key = CryptoHelper.Encrypt(code, code, true);

            return ret;
        }

        /// <summary>
        /// Joins the current year and month as six digits with Codigo appended (Codigo 42 adds
        /// "42"), encrypts that string with itself as key, and returns the first five characters
        /// upper-cased. The code therefore depends on the calendar month, and an encrypted result
        /// shorter than five characters would make Substring throw.
        /// </summary>
        public static string GetCodeOffline(int Codigo)
        {
            string code = string.Format("{0}{1}", DateTime.Today.ToString("yyyyMM"), Codigo);
            string key = CryptoHelper.Encrypt(code, code, true);

            return key.Substring(0,5).ToUpper();
        }

        /// <summary>
        /// Watches for the clock going backwards using a date file holding "ddMMyyyy count". With
        /// no file, it writes fecha (today when null) with count 1. The result starts as Valid; any
        /// exception, such as an unreadable file or bad tokens, gives Invalid with the exception
        /// text.
        /// </summary>
        public static DateTimeResult ValidateDateTime(DateTime? dFecha)
        {
            DateTimeResult ret = new DateTimeResult { Response = DateTimeResponse.Valid };

            try
            {
                var fecha = dFecha ?? System.DateTime.Today;

                string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

                if (!File.Exists("C:\\DalraRio\\DalraRio.dtm"))
                {
                    GenerateDateTime(fecha, 0);
                }
                else
                {
                    string code = File.ReadAllText("C:\\DalraRio\\DalraRio.dtm");

                    string[] dateTimeCode = CryptoHelper.Decrypt(code, hashClient.Substring(0, 8), true).Split(' ');

                    var saveFecha = DateTime.ParseExact(dateTimeCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                                System.Globalization.DateTimeStyles.None);

                    var interactions = Int32.Parse(dateTimeCode[1]);

                    // Days is the whole-day part, so a difference under 24 hours counts as 0 and
                    // the file is left unchanged.
                    var dias = fecha.Subtract(saveFecha);

                    // The check date is earlier than the saved one: the saved date is kept and the
                    // count is rewritten one higher, so each backdated run raises it.
                    if (dias.Days < 0)
                    {
                        ret.Message = "ATENCIÓN: Verifique y ajuste la Fecha de su computadora!";

                        GenerateDateTime(saveFecha, interactions);

                        ret.Response = dias.Days < 60 ? DateTimeResponse.Invalid : interactions < 10 ? DateTimeResponse.Valid : DateTimeResponse.Invalid;
                    }
                    else if (dias.Days > 0)
                    {
                        // A later day resets the count, which GenerateDateTime stores as 1, and
                        // moves the saved date forward to fecha.
                        interactions = 0;

                        GenerateDateTime(fecha, interactions);
                    }
                }
            }
            catch (Exception ex)
            {
                ret.Response = DateTimeResponse.Invalid;
                ret.Message = ex.Message;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Writes "ddMMyyyy fullhash", encrypted with the hash prefix, to the fixed licence path,
        /// replacing any existing file.
        /// </summary>
        public static void GenerateLicency(DateTime fecha)
        {
            string fechaVto = fecha.ToString("ddMMyyyy");

            string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

            string code = string.Format("{0} {1}", fechaVto, hashClient);

            var encryp = CryptoHelper.Encrypt(code, hashClient.Substring(0, 8), true);

            using (StreamWriter newTask = new StreamWriter("C:\\DalraRio\\DalraRio.lnc"))
            {
                newTask.WriteLine(encryp);
                newTask.Close();
            }
        }

        /// <summary>
        /// interactions is incremented before storing, so the value written is one more than the
        /// argument; ValidateDateTime passes 0 to store 1. Writes "ddMMyyyy n", encrypted with the
        /// hash prefix, replacing any existing file.
        /// </summary>
        public static void GenerateDateTime(DateTime fecha, int interactions)
        {
            interactions++;
            
            string fechaVto = fecha.ToString("ddMMyyyy");

            string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());

            string code = string.Format("{0} {1}", fechaVto, interactions.ToString());

            var encryp = CryptoHelper.Encrypt(code, hashClient.Substring(0, 8), true);

            using (StreamWriter newTask = new StreamWriter("C:\\DalraRio\\DalraRio.dtm"))
            {
                newTask.WriteLine(encryp);
                newTask.Close();
            }
        }

        public static string GetClientCode()
        {
            string uniqueId = HardDriveHelper.GetHDDSerialNumber();
                       
            // Month as two digits, then the raw serial, then the four-digit year; month 3 gives
            // "03" followed by the serial and the year.
            return string.Format("{0}{1}{2}", DateTimeHelper.LocalNow.Month.ToString("00"),uniqueId, DateTimeHelper.LocalNow.Year);
        }

        /// <summary>
        /// Has no existence check and no try, so a missing file, wrong key or bad date throws to
        /// the caller, and the machine token is not compared. Past expiry returns the date;
        /// otherwise days.Days truncates, so 2.9 days shows as 2.
        /// </summary>
        public static string GetStateDescription(string licencyFile)
        {
            TimeSpan days;
            string hashClient = CryptoHelper.GenerateMD5Hash(HardDriveHelper.GetHDDSerialNumber());
            byte[] decrypted = CryptoHelper.DecryptFile(licencyFile, hashClient.Substring(0, 8));
            string[] licencyCode = Encoding.ASCII.GetString(decrypted).Split(' ');


            DateTime vto = DateTime.ParseExact(licencyCode[0], "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture,
                                                                            System.Globalization.DateTimeStyles.None);
            days = vto.Subtract(DateTimeHelper.LocalNow);

            if (days.TotalDays < 0)
            {
                return "Expirada el " + vto.ToString("dd/MM/yyyy");
            }

            return string.Format("Expira en {0} días", days.Days);
        }
    }
    public enum LicencyResponse
    {
        Valid = 1,
        Expired = 2,
        Invalid = 3,
        Missing = 4,
        /// <summary>
        /// Chosen when the days left are at least 0 but below 7.
        /// </summary>
        ForExpire = 5
    }
    public enum EnvironmentType
    {
        Undefined = 0,
        Development = 1,
        Production = 3,
        Testing = 4
    }
    /// <summary>
    /// ValidateDateTime returns Invalid both for a clock set before the saved date and for any
    /// error reading the date file.
    /// </summary>
    public enum DateTimeResponse
    {
        Valid = 1,
        Invalid = 2
    }
    
}
