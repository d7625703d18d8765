/*
 * Checks Logger.Write against the day's log file, named with the local date. The file is deleted
 * first so its content is only this test's: entries must appear in call order, an exception with
 * its inner exception, and the text counted in "----------- .::" marks.
 */
using System;
using System.IO;
using DalraRio.Logging;
using Xunit;

namespace DalraRio.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void Write_CreatesDayFileAndAppends()
        {
            string file = $"C:\\DalraRio\\Logs\\DalraRioTests_{DateTime.Now:yyyyMMdd}.log";
            if (File.Exists(file)) File.Delete(file);

            Assert.True(Logger.Write("primera entrada"));
            Assert.True(Logger.Write("segunda", new Exception("fallo", new Exception("interno"))));

            string text = File.ReadAllText(file);
            Assert.StartsWith("----------- .::", text);
            Assert.True(text.IndexOf("primera entrada") < text.IndexOf("segunda"));
            // The inner exception follows after a carriage return, with its full type name.
            Assert.Contains("Exception: fallo \rInnerException: System.Exception: interno", text);
            Assert.Equal(3, text.Split("----------- .::").Length - 1);
        }
    }
}
