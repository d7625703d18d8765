/*
 * Unit tests for the static conversion helpers, with no database: amounts written in Spanish
 * words, character stripping by FormaAplicar, date parsing and query formatting, and
 * culture-dependent number parsing. The number test swaps the current culture and restores it in a
 * finally block, so later tests run under the culture they started with.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DalraRio.Library;
using Xunit;
using static DalraRio.Library.ConvertionHelper;

namespace DalraRio.Tests
{
    public class ConvertionHelperTests
    {
        [Fact]
        public void NumberToLetters_WritesAmountInWords()
        {
            // With all options null the words are upper case and the cents come as a fraction over
            // 100.
            Assert.Equal("MIL DOSCIENTOS TREINTA Y CUATRO CON 50/100", NumberToLetters(1234.5m, null, null, null, null));
            // Here 21 before mil is veintiun but veintiuno at the end; these options give lower
            // case, the $ sign, two leading spaces and a dash fill.
            Assert.Equal("  $ veintiun mil trescientos veintiuno con 0/100 ----------------", NumberToLetters(21321m, 2, "$", true, true));
            // The empty thousands group leaves two spaces between MILLONES and QUINIENTOS, and 7
            // cents are written 7/100 with no leading zero.
            Assert.Equal("DOS MILLONES  QUINIENTOS CON 7/100", NumberToLetters(2000500.07m, 0, "", false, false));
            // Before mil, 101 becomes CIENTO UN.
            Assert.Equal("CIENTO UN MIL CON 0/100", NumberToLetters(101000m, null, null, null, null));
            Assert.Equal("MENOS DOCE CON 50/100", NumberToLetters(-12.5m, null, null, null, null));
        }

        [Theory]
        [InlineData("20-12.345.678/9 ", FormaAplicar.SoloNumeros, "20123456789")]
        [InlineData("20-12.345.678-9", FormaAplicar.Puntuacion, "20123456789")]
        [InlineData("Ab-1 ñ", FormaAplicar.SoloLetrasNumeros, "Ab1")]
        [InlineData("Ab1ñ2", FormaAplicar.QuitaLetras, "12")]
        [InlineData("a1b2", FormaAplicar.QuitaNumeros, "ab")]
        [InlineData("a-b/c\t", FormaAplicar.QuitaCaracteresEspecificos, "abc")]
        [InlineData("a,b.c-d e!", FormaAplicar.SoloQuitaCaracteresEspeciales, "abc-d e")]
        [InlineData("a\tb~", FormaAplicar.SoloQuitaCaracteresDeControl, "ab~")]
        [InlineData("Niño <x>_", FormaAplicar.ParaElControladorFiscal, "Nio x")]
        [InlineData("Canción Ávila", FormaAplicar.ParaElControladorFiscal, "Cancion Avila")]
        public void QuitaCaracteres_AppliesEachForm(string text, FormaAplicar forma, string expected)
        {
            // Every case passes - and / as the two extra characters, which the
            // QuitaCaracteresEspecificos case removes; its tab is removed as well.
            Assert.Equal(expected, QuitaCaracteres(text, forma, "-", "/"));
        }

        [Fact]
        public void Dates_AreParsedAndWritten()
        {
            Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), ConvertStringToDateTime("05/03/2024 10:20:30", "dd/MM/yyyy HH:mm:ss"));
            // With this format the expected result keeps only the date, dropping 10:20.
            Assert.Equal(new DateTime(2024, 3, 5), ConvertStringToDateTime("20240305 10:20", "yyyyMMdd HH:mm"));
            // The two-digit year 24 is read as 2024.
            Assert.Equal(new DateTime(2024, 12, 25), ConvertStringToDateTime("25/12/24", "dd/MM/yy"));
            Assert.Equal(29, UltimoDiaDeMesAnio(2, 2024));
            Assert.Equal(31, UltimoDiaDeMesAnio(12, 2023));
            // A month outside 1 to 12 gives -1.
            Assert.Equal(-1, UltimoDiaDeMesAnio(13, 2024));
            // The time part is dropped; with true the text is wrapped in CONVERT with style 102.
            Assert.Equal("2024-03-05 00:00:00", DateToStringQueries(new DateTime(2024, 3, 5, 17, 0, 0)));
            Assert.Equal("CONVERT(DATETIME, '2024-03-05 00:00:00', 102)", DateToStringQueries(new DateTime(2024, 3, 5), true));
            // .NET numbers Sunday as 0 in DayOfWeek, and this helper gives 7.
            Assert.Equal(7, GetDayNumber(DayOfWeek.Sunday));
        }

        [Fact]
        public void Numbers_AreParsedByCulture()
        {
            CultureInfo previous = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("es-AR");
                // Under es-AR the dot groups thousands, the comma marks decimals, and the $ sign
                // is skipped.
                Assert.True(GetNumericValue("$ 1.234,50", out decimal d));
                Assert.Equal(1234.50m, d);
                // A value grouped with a comma still reads as 1234.5 under es-AR.
                Assert.Equal(1234.5m, GetDecimalValue("1,234.5"));
                Assert.Equal(12.5m, ConvertToDecimal("$ 12,5"));
                Assert.Null(ConvertToDecimal("abc"));

                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                // Rounds up to the next quarter: 3.10 becomes 3.25 and 3.80 becomes 4.
                Assert.Equal(3.25m, GetDecimal25Value(3.10m));
                Assert.Equal(4m, GetDecimal25Value(3.80m));
                // Under the invariant culture the comma is still read as the decimal separator.
                Assert.Equal(1234.56m, ConvertToDecimalNew("1.234,56"));
                Assert.Equal(-5m, ConvertToDecimalNew("-5"));
                Assert.Equal("'1', '2'", ConvertIntToText(new List<int> { 1, 2 }));
                Assert.Equal(new List<string> { "a", "b" }, ConvertTextToList(ConvertListToText(new List<string> { "a", "b" })));
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
        }
    }
}
