/*
 * Checks and writes the text of the masked date and time fields with fixed invariant-culture
 * patterns, so parsing and formatting share one layout whatever the machine's regional settings.
 */
using System;
using System.Globalization;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Formatos dos campos mascarados: data "00/00/0000" (dd/MM/yyyy) e hora "00:00" (HH:mm).
    /// </summary>
    public static class ValidaFormato
    {
        private const string FORMATO_DATA = "dd/MM/yyyy";
        private const string FORMATO_HORA = "HH:mm";

        public static bool IsDate(string data)
        {
            DateTime resultado;
            // TryParseExact with DateTimeStyles.None rejects surrounding spaces, hence the Trim,
            // and null yields false; digits must be padded, so a one-digit day fails, and likewise
            // "9:05" fails as an hour while "09:05" passes.
            return data != null && DateTime.TryParseExact(data.Trim(), FORMATO_DATA, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultado);
        }

        public static bool IsHour(string hora)
        {
            DateTime resultado;
            return hora != null && DateTime.TryParseExact(hora.Trim(), FORMATO_HORA, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultado);
        }

        public static string ConvertDateTimeToDate(DateTime data)
        {
            return data.ToString(FORMATO_DATA, CultureInfo.InvariantCulture);
        }

        public static string ConvertDateTimeToHour(DateTime data)
        {
            return data.ToString(FORMATO_HORA, CultureInfo.InvariantCulture);
        }
    }
}
