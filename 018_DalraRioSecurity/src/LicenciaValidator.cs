/*
 * Stores a licence period in a file and checks it on each use, rejecting clocks set back before
 * the last use. Guardar writes a JSON state holding validation date, expiry, last-use time, its
 * ticks and Environment.TickCount, encrypted with AES under a key built from the current volume's
 * serial number, so a different serial gives a different key. Validar decrypts that state, applies
 * the clock, 30-day and expiry checks, and on success rewrites the file with fresh last-use
 * values. Every failure in Validar yields false instead of an exception.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DalraRio.Security
{
    public class LicenciaValidator
    {
        /// <summary>
        /// Fixed location: Guardar overwrites it and Validar treats a missing file as invalid.
        /// </summary>
        private const string ArchivoLicencia = @"C:\DalraRio\DalraRio.lnc";
        private class EstadoLicencia
        {
            public DateTime FechaValidacion { get; set; }
            public DateTime ValidoHasta { get; set; }
            public DateTime FechaUltimoUso { get; set; }
            public long TicksUltimoUso { get; set; }
            public int TickCountUltimoUso { get; set; }
        }

        /// <summary>
        /// The state last saved or loaded; Validar replaces it on every read.
        /// </summary>
        private EstadoLicencia estado;

        public void Guardar(DateTime fechaValidacion, DateTime validoHasta)
        {
            estado = new EstadoLicencia
            {
                FechaValidacion = fechaValidacion,
                ValidoHasta = validoHasta,
                FechaUltimoUso = DateTime.Now,
                TicksUltimoUso = DateTime.Now.Ticks,
                TickCountUltimoUso = Environment.TickCount,
            };

            string json = JsonConvert.SerializeObject(estado);
            byte[] archivoEnc = Encrypt(json);
            File.WriteAllBytes(ArchivoLicencia, archivoEnc);
        }

        public bool Validar()
        {
            // The outer catch turns any later failure, such as a null result from deserialization,
            // into false.
            try
            {
                if (!File.Exists(ArchivoLicencia))
                {
                    return false;
                }

                try
                {
                    byte[] archivoEnc = File.ReadAllBytes(ArchivoLicencia);
                    string json = Decrypt(archivoEnc);
                    estado = JsonConvert.DeserializeObject<EstadoLicencia>(json);
                }
                catch
                {
                    // A file that cannot be read, decrypted or parsed counts as invalid.
                    return false;
                }

                // Verifica que la hora actual sea mayor que el FechaUltimoUso
                if (DateTime.Now < estado.FechaUltimoUso)
                {
                    return false;
                }

                // Verifica que la hora actual en ticks sea mayor que el FechaUltimoUso
                if (DateTime.Now.Ticks < estado.TicksUltimoUso)
                {
                    return false;
                }

                // Verifica que sea menor a 30 días la diferencia de tiempo con FechaUltimoUso
                int milisegundosTranscurridos = Environment.TickCount - estado.TickCountUltimoUso;
                // Integer division drops partial days: 432000000 ms gives 5, and 30 days and 23
                // hours still gives 30, which passes the check.
                int diasTranscurridos = milisegundosTranscurridos / 1000 / 60 / 60 / 24;
                if (diasTranscurridos > 30 || DateTime.Now > estado.ValidoHasta)
                {
                    return false;
                }

                // Actualiza los valores
                estado.FechaUltimoUso = DateTime.Now;
                estado.TicksUltimoUso = DateTime.Now.Ticks;
                estado.TickCountUltimoUso = Environment.TickCount;
                string json2 = JsonConvert.SerializeObject(estado);
                byte[] archivoEnc2 = Encrypt(json2);
                File.WriteAllBytes(ArchivoLicencia, archivoEnc2);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The key is the 32 hex characters of the MD5 of the volume serial, which encode to 32
        /// UTF-8 bytes, an AES-256 key; PadRight(32) leaves that string unchanged.
        /// </summary>
        private byte[] Encrypt(string plainText)
        {
            byte[] encrypted;
            using (Aes aesAlg = Aes.Create())
            {
                var hdd = HardDriveHelper.GetHDDSerialNumber();
                string md5Hash = CryptoHelper.GenerateMD5Hash(hdd);
                aesAlg.Key = Encoding.UTF8.GetBytes(md5Hash.PadRight(32));
                aesAlg.IV = new byte[16];
                ICryptoTransform encryptor = aesAlg.CreateEncryptor();

                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                encrypted = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
            }
            return encrypted;
        }
        /// <summary>
        /// Builds the same key as Encrypt; on a different volume the key differs and any exception
        /// is caught in Validar.
        /// </summary>
        private string Decrypt(byte[] cipherText)
        {
            string plainText;
            using (Aes aesAlg = Aes.Create())
            {
                var hdd = HardDriveHelper.GetHDDSerialNumber();
                string md5Hash = CryptoHelper.GenerateMD5Hash(hdd);
                aesAlg.Key = Encoding.UTF8.GetBytes(md5Hash.PadRight(32));
                aesAlg.IV = new byte[16];
                ICryptoTransform decryptor = aesAlg.CreateDecryptor();

                byte[] plainBytes = decryptor.TransformFinalBlock(cipherText, 0, cipherText.Length);
                plainText = Encoding.UTF8.GetString(plainBytes);
            }
            return plainText;
        }
    }
}
