/*
 * Checks licence and clock validation, the encryption and hashing helpers, and the machine
 * information helpers. Each licence entry point runs once with no licence file and once with a
 * file not made for this machine, expecting Missing and then Invalid. Clock validation keeps the
 * latest date seen in a file and refuses earlier dates. The hardware test compares helper output
 * with the runtime, the drive and /proc/cpuinfo.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DalraRio.Security;
using Xunit;

namespace DalraRio.Tests
{
    public class SecurityHelperTests
    {
        const string Licencia = "C:\\DalraRio\\DalraRio.lnc";

        [Fact]
        public void LicencyChecks_RefuseMissingAndForeignFiles()
        {
            // Only a ref target for the overload that also reports an expiry; its value is never
            // checked.
            DateTime vto = DateTime.MinValue;
            foreach (bool existe in new[] { false, true })
            {
                File.Delete(Licencia);
                if (existe) File.WriteAllText(Licencia, "no es una licencia de esta máquina");
                LicencyResponse esperado = existe ? LicencyResponse.Invalid : LicencyResponse.Missing;

                Assert.Equal(esperado, SecurityHelper.ValidateLicency(Licencia));
                Assert.Equal(esperado, SecurityHelper.ValidateLicency2(Licencia));
                Assert.Equal(esperado, SecurityHelper.ValidateLicency(DateTime.Now, ref vto).Response);
                Assert.Equal(esperado, SecurityHelper.ValidateEnvironmentLicency(Licencia).LicencyResponse);
                // The validator class is also expected to refuse in both cases.
                Assert.False(new LicenciaValidator().Validar());
            }
            File.Delete(Licencia);
            // Offline validation also fails when no licence file exists.
            Assert.False(SecurityHelper.ValidateLicencyOffline(1).Valid);
        }

        [Fact]
        public void ValidateDateTime_KeepsTheLatestDate()
        {
            const string archivo = "C:\\DalraRio\\DalraRio.dtm";
            DateTime hoy = new DateTime(2030, 3, 10);
            File.Delete(archivo);

            Assert.True(SecurityHelper.ValidateDateTime(hoy).IsValid);
            // The first call with no file creates it, storing that date.
            Assert.True(File.Exists(archivo));
            Assert.True(SecurityHelper.ValidateDateTime(hoy.AddDays(5)).IsValid);
            // Day 2 is earlier than the stored day 5, so the clock counts as set back and the
            // warning message is returned.
            DateTimeResult atras = SecurityHelper.ValidateDateTime(hoy.AddDays(2));
            Assert.Equal((false, "ATENCIÓN: Verifique y ajuste la Fecha de su computadora!"), (atras.IsValid, atras.Message));
            // Day 4 is still refused, so a rejected call does not lower the stored date.
            Assert.False(SecurityHelper.ValidateDateTime(hoy.AddDays(4)).IsValid);
            // A date equal to the stored one is accepted.
            Assert.True(SecurityHelper.ValidateDateTime(hoy.AddDays(5)).IsValid);

            File.WriteAllText(archivo, "de otra máquina");
            // A file this machine didn't write makes the check report IsNotValid.
            Assert.True(SecurityHelper.ValidateDateTime(hoy).IsNotValid);
            File.Delete(archivo);
        }

        [Fact]
        public void CryptoHelper_EncryptsAndHashes()
        {
            string clave24 = "0123456789abcdefghijklmn";
            Assert.Equal("Año 2030: ñandú", CryptoHelper.Decrypt(CryptoHelper.Encrypt("Año 2030: ñandú", "clave"), "clave"));
            Assert.Equal("Año 2030: ñandú", CryptoHelper.Decrypt(CryptoHelper.Encrypt("Año 2030: ñandú", clave24, false), clave24, false));
            // Both settings of the flag round-trip, but they produce different ciphertext for the
            // same text and key.
            Assert.NotEqual(CryptoHelper.Encrypt("texto", clave24, true), CryptoHelper.Encrypt("texto", clave24, false));
            // The MD5 digest comes back as uppercase hex with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CryptoHelper.GenerateMD5Hash("abc"));

            // Lengths one below, equal to and one above 131072 bytes are all expected to decrypt
            // back exactly.
            foreach (int size in new[] { 131071, 131072, 131073 })
            {
                byte[] datos = new byte[size];
                // Seeding Random with the size makes the data repeatable across runs.
                new Random(size).NextBytes(datos);
                File.WriteAllBytes("plano.bin", datos);
                File.Delete("cifrado.bin");
                CryptoHelper.EncryptFile("plano.bin", "cifrado.bin", "clave");
                Assert.Equal(datos, CryptoHelper.DecryptFile("cifrado.bin", "clave"));
            }
            // cifrado.bin still holds the last size's output, and a wrong password makes
            // DecryptFile throw CryptoHelpException.
            Assert.Throws<CryptoHelpException>(() => CryptoHelper.DecryptFile("cifrado.bin", "otra"));
        }

        [Fact]
        public void HardDriveHelper_GivesThisMachinesValues()
        {
            string serial = HardDriveHelper.GetHDDSerialNumber();
            Assert.NotEmpty(serial);
            Assert.Equal($"Hard Disk Size {new DriveInfo(Environment.CurrentDirectory).TotalSize} bytes", HardDriveHelper.GetHDDInfo());

            Version kernel = Environment.OSVersion.Version;
            Assert.StartsWith($"{RuntimeInformation.OSDescription} V{kernel.Major}.{kernel.Minor}.{kernel.Build}", HardDriveHelper.GetOSInfo());
            string micro = HardDriveHelper.GetMicroInfo(), cpuinfo = File.ReadAllText("/proc/cpuinfo");
            Assert.NotEmpty(micro);
            // Every word of the processor description must appear in /proc/cpuinfo, so this test
            // needs a system where that file exists.
            Assert.All(micro.Split(' '), palabra => Assert.Contains(palabra, cpuinfo));

            DateTime ahora = DateTime.Now;
            // The client code is the two-digit month, then the disk serial, then the four-digit
            // year.
            Assert.Equal($"{ahora:MM}{serial}{ahora.Year}", SecurityHelper.GetClientCode());
        }
    }
}
