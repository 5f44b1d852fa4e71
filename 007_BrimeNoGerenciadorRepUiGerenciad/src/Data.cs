/*
 * Two fixed date-time texts: a no-date marker and a far-future value.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public struct Data
    {
        public const string SEM_DATA_HORA = "01/01/1900 01:01:01";
        public const string FUTURO = "01/01/5000 00:00:00";
    }
}
