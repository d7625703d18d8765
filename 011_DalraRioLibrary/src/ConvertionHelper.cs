using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;



namespace DalraRio.Library

{
    /// <summary>
    /// helper
    /// </summary>
    public static class ConvertionHelper
    {

        /// <summary>
        /// Each value selects one filter branch in QuitaCaracteres; only QuitaCaracteresEspecificos
        /// uses the caracterFijo parameters.
        /// </summary>
        public enum FormaAplicar
        {
            QuitaCaracteresEspecificos,
            QuitaLetras,
            QuitaNumeros,
            ParaElControladorFiscal,
            SoloLetrasNumeros,
            SoloQuitaCaracteresEspeciales,
            SoloQuitaCaracteresDeControl,
            SoloNumeros,
            Puntuacion
        }

        #region methods

        /// <summary>
        /// convierte un numero en el equivalente en letras
        /// </summary>
        /// <param name="number">el numero</param>
        /// <param name="CantidadEspaciosBlancoAdelante">cantidad de espacios blanco delante del resultado</param>
        /// <param name="Moneda">la abreviación de alguna moneda</param>
        /// <param name="ImprimeLineaFinal">loes caracteres de guión al final</param>
        /// <param name="EnMinuscula">si convierte todo en minúscula, el default convierte todo en mayúscula</param>
        /// <returns></returns>
        public static string NumberToLetters(decimal number, int? CantidadEspaciosBlancoAdelante, string Moneda, bool? ImprimeLineaFinal, bool? EnMinuscula)
        {
            string result;
            string Cents = "";
            Int64 Entero;
            int Centavos;
            // The decimal goes through double, so very large or many-digit amounts can lose
            // precision before the split into whole and cents.
            double Convertir = Convert.ToDouble(number);
            Entero = Convert.ToInt64(Math.Truncate(Convertir));
            // Cents come from the fraction times 100, rounded; e.g. 12.345 gives 34.5 -> 34 after
            // Convert.ToInt32 banker's rounding to even. Anything past the second decimal is
            // therefore dropped or rounded, not truncated.
            Centavos = Convert.ToInt32(Math.Round(Math.Abs(Convertir - Entero) * 100, 2));
            // Zero cents still print "CON 0/100" so the amount line always carries a cents part.
            if (Centavos > 0)
            {
                Cents = " CON " + Centavos.ToString() + "/100";
            }
            else
            {
                Cents = " CON 0" + "/100";
            }
            // The whole part is written first and the currency prefix, padding, case change and
            // dash line are added after it, in that order. Because the padding is inserted before
            // lowercasing and the dash line appended after, only letters are affected by
            // EnMinuscula.
            result = NumberToLetters(Convert.ToDouble(Entero)) + Cents;

            if (Moneda != null && Moneda != string.Empty)
            {
                result = Moneda + " " + result;
            }
            // A null or negative padding count means no leading spaces.
            int CantEspaBlanco = (CantidadEspaciosBlancoAdelante.HasValue ? CantidadEspaciosBlancoAdelante.Value : 0);
            if (CantEspaBlanco > 0)
            {
                result = result.Insert(0, "".PadLeft(CantEspaBlanco, ' '));
            }
            if (EnMinuscula.GetValueOrDefault())
            {
                result = result.ToLower();
            }
            if (ImprimeLineaFinal.GetValueOrDefault())
            {
                result += " ----------------";
            }
            return result;
        }

        /// <summary>
        /// convierte un double en los caracteres en letras corespondiiente
        /// </summary>
        /// <param name="value">el double</param>
        /// <returns></returns>
        private static string NumberToLetters(double value)
        {
            string result = "";
            // Truncation makes every branch below work on whole numbers; the recursive calls rely
            // on this for value / 10 and value / 100 results.
            value = Math.Truncate(value);

            if (value < 0)
                result = "MENOS " + NumberToLetters(-value);
            else if (value == 0)
                result = "CERO";
            else if (value == 1)
                result = "UNO";
            else if (value == 2)
                result = "DOS";
            else if (value == 3)
                result = "TRES";
            else if (value == 4)
                result = "CUATRO";
            else if (value == 5)
                result = "CINCO";
            else if (value == 6)
                result = "SEIS";
            else if (value == 7)
                result = "SIETE";
            else if (value == 8)
                result = "OCHO";
            else if (value == 9)
                result = "NUEVE";
            else if (value == 10)
                result = "DIEZ";
            else if (value == 11)
                result = "ONCE";
            else if (value == 12)
                result = "DOCE";
            else if (value == 13)
                result = "TRECE";
            else if (value == 14)
                result = "CATORCE";
            else if (value == 15)
                result = "QUINCE";
            else if (value < 20)
                result = "DIECI" + NumberToLetters(value - 10);
            else if (value == 20)
                result = "VEINTE";
            else if (value == 21)
                result = "VEINTIUN";
            else if (value < 30)
                result = "VEINTI" + NumberToLetters(value - 20);
            else if (value == 30)
                result = "TREINTA";
            else if (value == 31)
                result = "TREINTA y UN";
            else if (value == 40)
                result = "CUARENTA";
            else if (value == 41)
                result = "CUARENTA y UN";
            else if (value == 50)
                result = "CINCUENTA";
            else if (value == 51)
                result = "CINCUENTA y UN";
            else if (value == 60)
                result = "SESENTA";
            else if (value == 61)
                result = "SESENTA y UN";
            else if (value == 70)
                result = "SETENTA";
            else if (value == 71)
                result = "SETENTA y UN";
            else if (value == 80)
                result = "OCHENTA";
            else if (value == 81)
                result = "OCHENTA y UN";
            else if (value == 90)
                result = "NOVENTA";
            else if (value == 91)
                result = "NOVENTA y UN";
            else if (value < 100)
                result = NumberToLetters(Math.Truncate(value / 10) * 10) + " Y " + NumberToLetters(value % 10);
            else if (value == 100)
                result = "CIEN";
            else if (value < 200)
                result = "CIENTO " + NumberToLetters(value - 100);
            else if ((value == 200) || (value == 300) || (value == 400) || (value == 600) || (value == 800))
                result = NumberToLetters(Math.Truncate(value / 100)) + "CIENTOS";
            else if (value == 500)
                result = "QUINIENTOS";
            else if (value == 700)
                result = "SETECIENTOS";
            else if (value == 900)
                result = "NOVECIENTOS";
            else if (value < 1000)
            {
                // Hundreds plus remainder, e.g. 345 -> "TRESCIENTOS" + " " + "CUARENTA Y CINCO". A
                // trailing "UN" from the tens table (e.g. 321 -> "...VEINTIUN") is turned into
                // "UNO" because the number ends the phrase.
                result = NumberToLetters(Math.Truncate(value / 100) * 100) + " " + NumberToLetters(value % 100);
                if (result.Substring(result.Length - 2, 2) == "UN")
                    result += "O";
            }
            else if (value == 1000)
                result = "MIL";
            else if (value < 2000)
                result = "MIL " + NumberToLetters(value % 1000);
            else if (value < 1000000)
            {
                // Thousands are built from the count of thousands, e.g. 21000 -> "VEINTIUN MIL";
                // for 1000 to 1999 the earlier branch writes "MIL" without "UN".
                result = NumberToLetters(Math.Truncate(value / 1000)) + " MIL";
                // "UNO MIL" arises when the thousands count ends in one (e.g. 101) and is
                // shortened to "UN MIL"; the check needs at least seven characters, which
                // every thousands result here has.
                if (result.Contains("MIL") && result.Substring(result.Length - 7, 7) == "UNO MIL")
                    result = result.Substring(0, result.Length - 7) + "UN MIL";
                if ((value % 1000) > 0)
                {
                    result = result + " " + NumberToLetters(value % 1000);
                    // Same rule as the hundreds: a number ending in "UN" becomes "UNO" when it
                    // closes the phrase.
                    if (result.Contains("MIL") && result.Substring(result.Length - 2, 2) == "UN")
                        result += "O";
                }
            }
            else if (value == 1000000)
            {
                result = "UN MILLON";
            }
            else if (value < 2000000)
            {
                result = "UN MILLON " + NumberToLetters(value % 1000000);
            }
            else if (value < 1000000000000)
            {
                // Millions keep a trailing space, so a non-zero remainder yields two spaces before
                // it (e.g. "DOS MILLONES  CINCO").
                result = NumberToLetters(Math.Truncate(value / 1000000)) + " MILLONES ";
                // The remainder is computed by subtraction instead of %, giving the part below one
                // million, e.g. 2000500 -> 500.
                if ((value - Math.Truncate(value / 1000000) * 1000000) > 0)
                {
                    result = result + " " + NumberToLetters((value - Math.Truncate(value / 1000000) * 1000000));
                }
            }
            else if (value == 1000000000000)
                result = "UN BILLON";
            else if (value < 2000000000000)
                result = "UN BILLON " + NumberToLetters((value - Math.Truncate(value / 1000000000000) * 1000000000000));
            else
            {
                result = NumberToLetters(Math.Truncate(value / 1000000000000)) + " BILLONES";
                if ((value - Math.Truncate(value / 1000000000000) * 1000000000000) > 0)
                {
                    result = result + " " + NumberToLetters(value - Math.Truncate(value / 1000000000000) * 1000000000000);
                }
            }
            return result;
        }

        /// <summary>
        /// convierte un string en una lista de strings de cadenas que no superen el largo maximo de caracteres pasado como parámetro
        /// </summary>
        /// <param name="StringAAcumular">string en el cual se separa las palabraas</param>
        /// <param name="LargoMaximo">largo máximo a acumular en cada cadena</param>
        /// <param name="Separador">el caracter a utilizar como separador</param>
        /// <remarks>si no tiene separador, se usa espacio en blanco como separador predeterminado</remarks>
        /// <returns>lista de strings</returns>
        public static List<string> StringToListStringWords(string StringAAcumular, int LargoMaximo, string Separador = "", string Label = "")
        {
            List<string> Tmp = new List<string>();
            List<string> Result = new List<string>();

            if (!string.IsNullOrEmpty(StringAAcumular))
            {
                // Space, comma, period, colon and tab all split words, so punctuation is dropped
                // from the output; empty pieces from consecutive separators are skipped below.
                char[] caracteres = { ' ', ',', '.', ':', '\t' };
                string[] Palabras = StringAAcumular.Split(caracteres);
                foreach (string palabra in Palabras)
                {
                    if (!string.IsNullOrEmpty(palabra))
                        Tmp.Add(palabra);
                }

                if (Tmp.Count > 0)
                {
                    Result = ListStringToListStringAcum(Tmp, LargoMaximo, Separador, Label);
                }
            }
            return Result;
        }

        /// <summary>
        /// Convierte una lista de strings pasada como parámetro en cadenas más pequeñas que no superen el largo maximo de caracteres 
        /// sin separar las palabraas y usando un caracter separador entre ellas como parámetro
        /// </summary>
        /// <param name="StringListAAcumular">la lista de strings a acumular</param>
        /// <param name="LargoMaximo">largo máximo a acumular en cada cadena</param>
        /// <param name="Separador">el caracter a utilizar como separador</param>
        /// <returns>lista de strings</returns>
        /// <remarks>si no tiene separador, se usa espacio en blanco como separador predeterminadoretorna</remarks>
        public static List<string> ListStringToListStringAcum(List<string> StringListAAcumular, int LargoMaximo, string Separador = "", string Label = "")
        {
            List<string> result = new List<string>();
            string Cadena = string.Empty;
            string StringTemp = string.Empty;
            bool Primera = true;
            if (string.IsNullOrEmpty(Separador))
                Separador = " ";
            // An empty list or a non-positive maximum returns an empty list.
            if (StringListAAcumular.Count > 0 && LargoMaximo > 0)
            {
                foreach (string Texto in StringListAAcumular)
                {
                    if (!string.IsNullOrEmpty(Texto))
                    {
                        // Label is prefixed only to the very first word of the whole output, not
                        // to each line.
                        if (Cadena == string.Empty)
                        {
                            if (Primera)
                            {
                                Primera = false;
                                StringTemp = Label + Texto;
                            }
                            else
                                StringTemp = Texto;
                        }
                        else
                        {
                            StringTemp = Separador + Texto;
                        }
                        // When the next piece would exceed the maximum, the current line is closed
                        // and the word starts a new line without the separator. A single word
                        // longer than the maximum is still added whole, so a line can exceed
                        // LargoMaximo; if the first word overflows, the empty first line is added
                        // as an empty string.
                        if (Cadena.Length + StringTemp.Length > LargoMaximo)
                        {
                            result.Add(Cadena);
                            Cadena = string.Empty;
                            // Restarting from the bare word also drops the Label if it was being
                            // added to the first word.
                            StringTemp = Texto;
                        }
                        Cadena += StringTemp;
                    }
                }
                // Flushes the last partial line; empty input never adds a blank entry here.
                if (Cadena.Length > 0)
                    result.Add(Cadena);
            }
            return result;
        }

        /// <summary>
        /// Reemplaza los caracteres con acento por su equivalente sin acento
        /// </summary>
        /// <param name="originalText">cadena original en la que se realizará la permuta</param>
        /// <returns>la cadena con reemplazos</returns>
        public static string ReplaceAcentos(string originalText)
        {
            // Only lowercase acute vowels are replaced; uppercase and other diacritics pass
            // through unchanged.
            string resultString = originalText.Replace('á', 'a');
            resultString = resultString.Replace('é', 'e');
            resultString = resultString.Replace('í', 'i');
            resultString = resultString.Replace('ó', 'o');
            resultString = resultString.Replace('ú', 'u');

            return resultString;
        }

        public static string LimpiarTextoParaLibroIVADigital(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return string.Empty;

            // Quita todos los acentos, diéresis, tildes, etc.
            string sinAcentos = texto.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char c in sinAcentos)
            {
                UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(c);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }

            // Recomposing to FormC puts any remaining characters back into composed form before
            // the regex filters.
            string textoSinAcentos = sb.ToString().Normalize(NormalizationForm.FormC);

            // Reemplazar la "Ñ" y "ñ" antes de aplicar el filtro de caracteres
            textoSinAcentos = textoSinAcentos.Replace('Ñ', 'N').Replace('ñ', 'n');

            // Eliminar símbolos y caracteres especiales
            textoSinAcentos = Regex.Replace(textoSinAcentos, @"[^A-Za-z0-9\s\-]", string.Empty);

            // Eliminar espacios extra
            textoSinAcentos = Regex.Replace(textoSinAcentos, @"\s{2,}", " ");

            return textoSinAcentos.Trim(); // Quita los espacios al inicio y al final
        }


        /// <summary>
        /// Aplica una forma de eliminar caracteres indeseados de una cadena
        /// </summary>
        /// <param name="originalText">cadena original sobre la que se aplicará el formato</param>
        /// <param name="formaAplicar">La forma de aplicar. ver <see cref="FormaAplicar"/></param>
        /// <param name="caracterFijo1">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <param name="caracterFijo2">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <param name="caracterFijo3">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <param name="caracterFijo4">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <param name="caracterFijo5">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <param name="caracterFijo6">si la forma es "QUITA_CARACTERES_ESPECIFICOS", se utiliza como un caracter a quitar</param>
        /// <returns>la cadena con las restricciones aplicadas</returns>
        public static string QuitaCaracteres(string originalText, FormaAplicar formaAplicar, string caracterFijo1 = "", string caracterFijo2 = "", string caracterFijo3 = "", string caracterFijo4 = "", string caracterFijo5 = "", string caracterFijo6 = "")
        {
            bool condicionValida = true;
            string resultString = "";
            // Every non-ASCII character is turned into '?' (63), so the byte
            // tests below see 63, not the original code, for accented letters. Each char maps to
            // one byte, so bytes and originalText indexes line up, including surrogate halves.
            byte[] bytes = originalText.Select(c => c < 128 ? (byte)c : (byte)63).ToArray();
            // Null originalText is not handled; the byte conversion throws first.
            for (int iLength = 0; iLength <= originalText.Length - 1; iLength++)
            {
                condicionValida = true;
                // Only the branch matching formaAplicar runs; condicionValida starts true for each
                // character so unmatched characters are kept.
                if (formaAplicar == FormaAplicar.SoloLetrasNumeros)
                {
                    if ((bytes[iLength] >= 0 && bytes[iLength] <= 47) || (bytes[iLength] >= 58 && bytes[iLength] <= 64) ||
                        (bytes[iLength] >= 91 && bytes[iLength] <= 96) || bytes[iLength] >= 123 && bytes[iLength] <= 255)
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.ParaElControladorFiscal)
                {
                    int largoPrevio = resultString.Length;
                    // Control bytes, 33-41 and the listed symbols are removed; the substring
                    // checks for "ñ" and "Ñ" test the original character because its byte is 63.
                    if (bytes[iLength] >= 0 && bytes[iLength] <= 31 || (bytes[iLength] >= 33 && bytes[iLength] <= 41) ||
                        (originalText.Substring(iLength, 1) == "<") ||
                        (originalText.Substring(iLength, 1) == ">") ||
                        (originalText.Substring(iLength, 1) == "/") ||
                        (originalText.Substring(iLength, 1) == "@") ||
                        (originalText.Substring(iLength, 1) == "^") ||
                        (originalText.Substring(iLength, 1) == "`") ||
                        (originalText.Substring(iLength, 1) == "ñ") ||
                        (originalText.Substring(iLength, 1) == "|") ||
                        (originalText.Substring(iLength, 1) == "?") ||
                        (originalText.Substring(iLength, 1) == @"\") ||
                        (originalText.Substring(iLength, 1) == "_") ||
                        (originalText.Substring(iLength, 1) == "{") ||
                        (originalText.Substring(iLength, 1) == "Ñ") ||
                        (bytes[iLength] >= 123 && bytes[iLength] <= 255))
                    {
                        condicionValida = false;
                    }
                    else if (originalText[iLength] == 159 || originalText[iLength] == 221)
                        resultString += "Y";
                    else if (originalText[iLength] == 209)
                        resultString += "N";
                    else if (originalText[iLength] == 241)
                        resultString += "n";
                    else if (originalText[iLength] >= 192 && originalText[iLength] <= 198)
                        resultString += "A";
                    else if (originalText[iLength] >= 200 && originalText[iLength] <= 203)
                        resultString += "E";
                    else if (originalText[iLength] >= 204 && originalText[iLength] <= 207)
                        resultString += "I";
                    else if (originalText[iLength] >= 210 && originalText[iLength] <= 214)
                        resultString += "O";
                    else if (originalText[iLength] >= 217 && originalText[iLength] <= 220)
                        resultString += "U";
                    else if (originalText[iLength] >= 224 && originalText[iLength] <= 230)
                        resultString += "a";
                    else if (originalText[iLength] >= 232 && originalText[iLength] <= 235)
                        resultString += "e";
                    else if (originalText[iLength] >= 236 && originalText[iLength] <= 239)
                        resultString += "i";
                    else if (originalText[iLength] >= 242 && originalText[iLength] <= 246)
                        resultString += "o";
                    else if (originalText[iLength] >= 249 && originalText[iLength] <= 252)
                        resultString += "u";
                    else if (originalText[iLength] >= 253 && originalText[iLength] <= 255)
                        resultString += "y";
                    if (resultString.Length > largoPrevio)
                        condicionValida = false;
                }
                if (formaAplicar == FormaAplicar.SoloQuitaCaracteresEspeciales)
                {
                    if (bytes[iLength] >= 0 && bytes[iLength] <= 31 || (bytes[iLength] >= 33 && bytes[iLength] <= 44)
                     || (bytes[iLength] >= 46 && bytes[iLength] <= 47) || (bytes[iLength] >= 58 && bytes[iLength] <= 64)
                     || (bytes[iLength] >= 91 && bytes[iLength] <= 96) || (bytes[iLength] >= 123 && bytes[iLength] <= 255))
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.SoloQuitaCaracteresDeControl)
                {
                    if (bytes[iLength] >= 0 && bytes[iLength] <= 31 || (bytes[iLength] >= 127 && bytes[iLength] <= 163) ||
                        (bytes[iLength] >= 166 && bytes[iLength] <= 255))
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.QuitaLetras)
                {
                    if ((bytes[iLength] >= 65 && bytes[iLength] <= 90) ||
                        (bytes[iLength] >= 97 && bytes[iLength] <= 122) ||
                         (originalText.Substring(iLength, 1) == "ñ") ||
                        (originalText.Substring(iLength, 1) == "Ñ"))
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.QuitaNumeros)
                {
                    if ((bytes[iLength] >= 48 && bytes[iLength] <= 57))
                    {
                        condicionValida = false;
                    }
                }
                // An empty caracterFijo never equals a one-character substring, so unused
                // parameters remove nothing.
                if (formaAplicar == FormaAplicar.QuitaCaracteresEspecificos)
                {
                    if (bytes[iLength] >= 0 && bytes[iLength] <= 31 ||
                        (originalText.Substring(iLength, 1) == caracterFijo1) ||
                         (originalText.Substring(iLength, 1) == caracterFijo2) ||
                         (originalText.Substring(iLength, 1) == caracterFijo3) ||
                         (originalText.Substring(iLength, 1) == caracterFijo4) ||
                         (originalText.Substring(iLength, 1) == caracterFijo5) ||
                         (originalText.Substring(iLength, 1) == caracterFijo6) ||
                         (bytes[iLength] >= 127 && bytes[iLength] <= 255))
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.SoloNumeros)
                {
                    if (bytes[iLength] < 48 || bytes[iLength] > 57)
                    {
                        condicionValida = false;
                    }
                }
                if (formaAplicar == FormaAplicar.Puntuacion)
                {
                    if ((originalText.Substring(iLength, 1) == ".") || (originalText.Substring(iLength, 1) == "-"))
                    {
                        condicionValida = false;
                    }
                }
                if (condicionValida)
                {
                    resultString += originalText.Substring(iLength, 1);
                }
            }

            return (resultString);
        }

        /// <summary>
        /// retorna el ultimo dia de un mes corespondiente a un año pasado como parámetro
        /// </summary>
        /// <param name="Mes">un valor entre 1 y 12 que corresponde al valor del mes que se evaluará</param>
        /// <param name="Anio">un valor entre 1980 y 2100 que corresponde al valor del año que se evaluará</param>
        /// <remarks>Si los valores pasados son inválidos retorna -1</remarks>
        /// <returns>retorna el ultimo o -1 en caso de parámetros inválidos pasados</returns>
        public static int UltimoDiaDeMesAnio(int Mes, int Anio)
        {
            int Resultado = 0;
            int MesSiguiente = 0;
            int AnioEvaluado = 0;
            // Out-of-range months or years return -1 rather than throwing; the year limits keep
            // the DateTime construction valid.
            if ((Mes >= 1 && Mes <= 12) && (Anio >= 1980 && Anio <= 2100))
            {
                if (Mes == 12)
                {
                    MesSiguiente = 1;
                    AnioEvaluado = Anio + 1;
                }
                else
                {
                    MesSiguiente = Mes + 1;
                    AnioEvaluado = Anio;
                }
                // The last day is found as the day before the first of the next month, which
                // handles leap years, e.g. Mes 2, Anio 2024 gives 29.
                DateTime EvaluarDia = new DateTime(AnioEvaluado, MesSiguiente, 1, 0, 0, 0, 0);
                EvaluarDia = EvaluarDia.AddDays(-1);
                Resultado = EvaluarDia.Day;
            }
            else
            {
                Resultado = -1;
            }
            return Resultado;
        }

        /// <summary>
        /// retorna una fecha en un string
        /// </summary>
        /// <param name="Fecha">una fecha para evaluar </param>
        /// <param name="ConConvert">si es true antepone un CONVERT( en la cadena</param>
        /// <returns>una fecha en texto en formato YYYY-MM-DD 00:00:00</returns>
        public static string DateToStringQueries(DateTime Fecha, bool ConConvert = false)
        {
            string Fec = "1970-01-01 00:00:00";
            if (!ConConvert)
            {
                // Only the date part is written; the time of Fecha is always replaced by 00:00:00.
                Fec = Fecha.Year.ToString("0000") + "-" + Fecha.Month.ToString("00") + "-" + Fecha.Day.ToString("00") + " 00:00:00";
            }
            else
            { Fec = "CONVERT(DATETIME, '" + Fecha.Year.ToString("0000") + "-" + Fecha.Month.ToString("00") + "-" + Fecha.Day.ToString("00") + " 00:00:00', 102)"; }
            return Fec;
        }

        /// <summary>
        /// determina el nombre de un mes de tipo texto
        /// </summary>
        /// <param name="month">el número de mes</param>
        /// <returns>el texto correspondito al mes</returns>
        public static string MonthText(int month)
        {
            switch (month)
            {
                case 1: return "Enero";
                case 2: return "Febrero";
                case 3: return "Marzo";
                case 4: return "Abril";
                case 5: return "Mayo";
                case 6: return "Junio";
                case 7: return "Julio";
                case 8: return "Agosto";
                case 9: return "Setiembre";
                case 10: return "Octubre";
                case 11: return "Noviembre";
                case 12: return "Diciembre";
                default: return "Inválido";
            }
        }

        /// <summary>
        /// Convierte un dayofweek pasado como parámetro en su correspondiente número en una semana
        /// </summary>
        /// <param name="dayOfWeek">el tipo dayofweek a convertir</param>
        /// <returns>el número correspondiente al tipo dayofweek</returns>
        public static int GetDayNumber(DayOfWeek dayOfWeek)
        {
            // Monday is 1 and Sunday 7, unlike DayOfWeek where Sunday is 0.
            int result = 0;
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    result = 1;
                    break;
                case DayOfWeek.Tuesday:
                    result = 2;
                    break;
                case DayOfWeek.Wednesday:
                    result = 3;
                    break;
                case DayOfWeek.Thursday:
                    result = 4;
                    break;
                case DayOfWeek.Friday:
                    result = 5;
                    break;
                case DayOfWeek.Saturday:
                    result = 6;
                    break;
                case DayOfWeek.Sunday:
                    result = 7;
                    break;
            }
            return result;
        }

        /// <summary>
        /// convierte un texto numerico en numérico decimal
        /// </summary>
        /// <param name="value">el valor numérico en texto</param>
        /// <returns></returns>
        public static bool GetNumericValue(string value, out decimal result)
        {
            // Both overloads parse the text after ConvertDecimalValue adapts separators to the
            // current culture.
            return decimal.TryParse(ConvertDecimalValue(value), out result);
        }

        /// <summary>
        /// Convierte un texto numérico en numerico int
        /// </summary>
        /// <param name="value">el valor numérico en texto</param>
        /// <returns></returns>
        public static bool GetNumericValue(string value, out int result)
        {
            return int.TryParse(ConvertDecimalValue(value), out result);
        }


        /// <summary>
        /// convierte un texto numérico en un decimal
        /// </summary>
        /// <param name="value">el valor numérico en texto</param>
        /// <returns></returns>
        public static decimal GetDecimalValue(string value)
        {
            // Parse throws on text that does not convert, unlike the TryParse overloads above.
            return decimal.Parse(ConvertDecimalValue(value));
        }

        /// <summary>
        /// convierte un texto numérico en un numérico int
        /// </summary>
        /// <param name="value">el valor numerico en texto</param>
        /// <returns></returns>
        public static Int32 GetIntValue(string value)
        {
            return int.Parse(ConvertDecimalValue(value));
        }

        /// <summary>
        /// Get the decimal 25 value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal GetDecimal25Value(decimal value)
        {
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Uses the current culture's currency separator to split value.ToString(); a
            // multi-character separator makes Convert.ToChar throw.
            char decimalSeparator = Convert.ToChar(cultureInfo.NumberFormat.CurrencyDecimalSeparator);
            string[] arrayValues = value.ToString().Split(decimalSeparator);
            if (arrayValues.Length == 2)
            {
                // The whole part is parsed as int, so amounts beyond the int range throw.
                int intValue = int.Parse(arrayValues[0]);
                int decimalValue = 0;
                // Only the first two decimals count; e.g. 3.456 gives 45.
                if (arrayValues[1].Length > 2)
                    decimalValue = int.Parse(arrayValues[1].Substring(0, 2));
                else
                    decimalValue = int.Parse(arrayValues[1].PadRight(2, '0'));
                // Decimals are rounded up to the next quarter: 3.10 -> 3.25, 3.60 -> 3.75, 3.80 ->
                // 4.00; exact quarters and 0 stay as they are.
                if (decimalValue > 0 && decimalValue < 25)
                    decimalValue = 25;
                else if (decimalValue > 25 && decimalValue < 50)
                    decimalValue = 50;
                else if (decimalValue > 50 && decimalValue < 75)
                    decimalValue = 75;
                else if (decimalValue > 75 && decimalValue < 100)
                {
                    intValue++;
                    decimalValue = 0;
                }

                // The rebuilt text writes decimalValue without padding, so 0 gives "4.0" and 25
                // gives "3.25".
                return decimal.Parse(string.Format("{0}{1}{2}", intValue, decimalSeparator, decimalValue));

            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// convierte un texto en un nullable
        /// </summary>
        /// <param name="value">el valor numérico en texto</param>
        /// <returns></returns>
        public static long? GetNullableLongValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            string decimalSeparator = cultureInfo.NumberFormat.CurrencyDecimalSeparator;
            // Both "." and "," become the decimal separator before long.Parse, so any value with a
            // separator fails to parse instead of being truncated.
            return long.Parse(value.Replace(".", decimalSeparator).Replace(",", decimalSeparator).Replace("$", string.Empty));
        }

        /// <summary>
        /// Devuelve el texto correspondiente al numeral multiplicativo
        /// </summary>
        /// <param name="value">valor numerico de entrada</param>
        /// <returns>texto correspondiente</returns>
        public static string GetNumeralMultiplicativo(int value)
        {
            switch (value)
            {
                case 1:
                    return "ORIGINAL";
                case 2:
                    return "DUPLICADO";
                case 3:
                    return "TRIPLICADO";
                case 4:
                    return "CUADRUPLICADO";
                case 5:
                    return "QUINTUPLICADO";
                case 6:
                    return "SEXTUPLICADO";
                case 7:
                    return "SEPTUPLICADO";
                case 8:
                    return "OCTUPLICADO";
                case 9:
                    return "NONUPLICADO";
                case 10:
                    return "DECUPLICADO";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Normaliza los números de texto (string) para que utilicen separador decimal '.' si es decimal)
        /// </summary>
        public static string NormalizeNumber(string input)
        {
            // With both separators present, whichever comes last is taken as the decimal point;
            // e.g. "1.234,56" -> "1234.56" and "1,234.56" -> "1234.56".
            if (input.Contains(",") && input.Contains("."))
            {
                // Mantener el último como decimal
                if (input.LastIndexOf(",") > input.LastIndexOf("."))
                    return input.Replace(".", "").Replace(",", ".");
                else
                    return input.Replace(",", "");
            }
            else if (input.Contains(","))
            {
                // A lone comma is treated as decimal, so "1,234" becomes 1.234, not 1234.
                return input.Replace(",", ".");
            }
            else if (input.Contains("."))
            {
                // Dejar el string como está
                return input;
            }

            // Si no hay separadores, devolver tal cual
            return input;
        }

        /// <summary>
        /// Convierte un string a decimal manejando separadores
        /// </summary>
        /// <param name="input">el valor string ingresado</param>
        /// <returns>el decimal</returns>
        public static decimal ConvertToDecimalNew(string input)
        {
            decimal result;
            // Thousand separators are rejected, so a failed parse returns 0
            // with no error signal.
            decimal.TryParse(NormalizeNumber(input), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Convert Decimal Value by Current Culture
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertDecimalValue(string value)
        {
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            string decimalSeparator = cultureInfo.NumberFormat.CurrencyDecimalSeparator;
            // With both separators present, the last one is kept as decimal and the other removed,
            // then converted to the culture's separator.
            if (!string.IsNullOrEmpty(decimalSeparator))
            {
                if (value.Contains(".") && value.Contains(","))
                {
                    int indexDot = value.LastIndexOf('.');
                    int indexColon = value.LastIndexOf(',');
                    if (decimalSeparator.Equals("."))
                    {
                        //100,43.54
                        if (indexDot < indexColon)
                        {
                            value = value.Replace(".", string.Empty).Replace(",", ".");
                        }
                        else
                        {
                            value = value.Replace(",", string.Empty);
                        }
                    }
                    else
                    {
                        //100.43,54
                        if (indexColon < indexDot)
                        {
                            value = value.Replace(",", string.Empty).Replace(".", ",");
                        }
                        else
                        {
                            value = value.Replace(".", string.Empty);
                        }
                    }
                }
                else
                {
                    // A single kind of separator is always read as decimal, e.g. "1.234" under a
                    // comma culture becomes "1,234".
                    value = value.Replace(".", decimalSeparator).Replace(",", decimalSeparator);
                }
            }
            // The currency sign and surrounding spaces are removed after separator handling.
            return value.Replace("$", string.Empty).Trim();
        }

        /// <summary>
        /// convert a text to decimal with curreny culture
        /// </summary>
        /// <param name="textValue">value by text to convert</param>
        /// <returns></returns>
        public static decimal? ConvertToDecimal(string textValue)
        {
            decimal? result;
            result = null;
            if (!string.IsNullOrEmpty(textValue))
            {
                CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                string currencyDecimal = cultureInfo.NumberFormat.CurrencyDecimalSeparator;
                string decimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
                //Reemplazo dependiendo de la configuración regional actual.
                if (!string.IsNullOrEmpty(currencyDecimal))
                {
                    // The group separator of the current culture is removed first, then the
                    // currency decimal is mapped to the number decimal separator.
                    textValue = currencyDecimal == "." ? textValue.Replace(",", "") : textValue.Replace(".", "");
                    textValue = textValue.Replace(currencyDecimal, decimalSeparator);
                }

                textValue = textValue.Replace("$", "");
                textValue = textValue.Replace(" ", "");
                decimal value;
                value = 0;
                // Unparseable text yields null, as does null or empty input.
                if (decimal.TryParse(textValue.Trim(), out value))
                {
                    result = value;
                }
            }
            return result;
        }

        /// <summary>
        /// convert a list in a datatset object
        /// </summary>
        /// <typeparam name="T">the kind of list</typeparam>
        /// <param name="list">the list to convert</param>
        /// <returns>a list in a datatset object</returns>
        public static DataSet ConvertListToDataSet<T>(List<T> list)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }

            // Columns come from the runtime type of the first item; every later item is assumed to
            // expose the same properties in the same order, and a null first item throws.
            Type typeParameterType = list[0].GetType();
            PropertyInfo[] arrayPropertyInfo = typeParameterType.GetProperties();

            if (arrayPropertyInfo.Length == 0)
            {
                return null;
            }

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataColumn[] arrayDataColumn = new DataColumn[arrayPropertyInfo.Length];
            for (int i = 0; i < arrayPropertyInfo.Length; i++)
            {
                // Nullable property types are replaced by their underlying type, since DataColumn
                // does not accept Nullable<T>.
                arrayDataColumn[i] = new DataColumn(arrayPropertyInfo[i].Name, Nullable.GetUnderlyingType(arrayPropertyInfo[i].PropertyType) ?? arrayPropertyInfo[i].PropertyType);
            }
            dt.Columns.AddRange(arrayDataColumn);
            foreach (T item in list)
            {
                DataRow dtRow = dt.NewRow();
                PropertyInfo[] arrayPropertyInfoValues = item.GetType().GetProperties();
                for (int i = 0; i < arrayPropertyInfoValues.Length; i++)
                {
                    // Values are placed by position, so item property order must match the column
                    // order.
                    dtRow[i] = arrayPropertyInfoValues[i].GetValue(item, null) ?? DBNull.Value;
                }
                dt.Rows.Add(dtRow);
            }
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// convert a guid list to text list
        /// </summary>
        /// <param name="guidList">the text list</param>
        /// <returns></returns>
        public static string ConvertGuidsToText(List<Guid> guidList)
        {
            if (guidList.Count > 0)
            {
                string result = string.Empty;
                foreach (Guid value in guidList)
                {
                    if (result.Length > 0)
                        result += ", ";
                    result += string.Format("'{0}'", value);
                }
                return result;
            }
            // An empty list gives the quoted empty GUID so an IN list built from it stays
            // syntactically valid and matches nothing real.
            return string.Format("'{0}'", Guid.Empty);
        }



        /// <summary>
        /// convert a list to text separated by semicolon
        /// </summary>
        /// <typeparam name="T">the kind of list</typeparam>
        /// <param name="objectList">the list to convert to text</param>
        /// <returns></returns>
        public static string ConvertListToText<T>(List<T> objectList)
        {
            string result = string.Empty;
            if (objectList.Count > 0)
            {
                foreach (var value in objectList)
                {
                    if (result.Length > 0)
                        result += ";";
                    // Items are joined with ";" with no escaping, so a value containing ";" splits
                    // into extra entries in ConvertTextToList.
                    result += string.Format("{0}", value);
                }
            }
            return result;
        }

        /// <summary>
        /// convert a text separate by semicolon to a list
        /// </summary>
        /// <param name="text">the text to convert to list</param>
        /// <returns></returns>
        public static List<string> ConvertTextToList(string text)
        {
            return text.Split(';').ToList();
        }

        /// <summary>
        /// convert a string to a datetime object
        /// </summary>
        /// <param name="text">the string to convert</param>
        /// <param name="format">the string with the format</param>
        /// <returns></returns>
        public static DateTime ConvertStringToDateTime(string text, string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return DateTime.Parse(text);
            }
            else
            {
                int intYear = 1900;
                int intMonth = 1;
                int intDay = 1;
                int? intHour = null;
                int? intMinute = null;
                int? intSecond = null;
                try
                {
                    // Each field is taken from text at the position of its first letter in format,
                    // e.g. "dd/MM/yyyy" reads the year at index 6. "MM" is tested before "mm", and
                    // format.IndexOf('m') finds the minute because 'M' is a different char.
                    if (format.Contains("yyyy"))
                    {
                        intYear = int.Parse(text.Substring(format.IndexOf('y'), 4));
                    }
                    else if (format.Contains("yy"))
                    {
                        intYear = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(int.Parse(text.Substring(format.IndexOf('y'), 2)));
                    }
                    if (format.Contains("MM"))
                    {
                        intMonth = int.Parse(text.Substring(format.IndexOf('M'), 2));
                    }
                    if (format.Contains("dd"))
                    {
                        intDay = int.Parse(text.Substring(format.IndexOf('d'), 2));
                    }
                    if (format.Contains("HH"))
                    {
                        intHour = int.Parse(text.Substring(format.IndexOf('H'), 2));
                    }
                    else if (format.Contains("hh"))
                    {
                        intHour = int.Parse(text.Substring(format.IndexOf('h'), 2));
                    }
                    if (format.Contains("mm"))
                    {
                        intMinute = int.Parse(text.Substring(format.IndexOf('m'), 2));
                    }
                    if (format.Contains("ss"))
                    {
                        intSecond = int.Parse(text.Substring(format.IndexOf('s'), 2));
                    }
                }
                catch
                {
                }
                // Time is used only when hour, minute and seconds were all read; otherwise
                // midnight. Invalid day or month values still throw in the DateTime constructor.
                if (intHour.HasValue && intMinute.HasValue && intSecond.HasValue)
                {
                    return new DateTime(intYear, intMonth, intDay, intHour.Value, intMinute.Value, intSecond.Value);
                }
                else
                {
                    return new DateTime(intYear, intMonth, intDay);
                }
            }
        }

        /// <summary>
        /// Convert int list to long
        /// </summary>
        /// <param name="filterInts">Int list</param>
        /// <returns></returns>
        public static string ConvertIntToText(List<int> filterInts)
        {
            if (filterInts.Count > 0)
            {
                string result = string.Empty;
                foreach (var value in filterInts)
                {
                    if (result.Length > 0)
                        result += ", ";
                    result += string.Format("'{0}'", value);
                }
                return result;
            }
            // An empty list gives '0' for the same reason as the GUID version: the IN list is
            // never empty.
            return string.Format("'{0}'", 0);
        }

        /// <summary>
        /// Set in upper case the first char of this text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string FirstCharToUpper(string text)
        {

            if (string.IsNullOrEmpty(text))
                return string.Empty;
            // Only the first character is uppercased; the rest keep their case.
            return text.First().ToString().ToUpper() + text.Substring(1);
        }

        #endregion
    }

}
