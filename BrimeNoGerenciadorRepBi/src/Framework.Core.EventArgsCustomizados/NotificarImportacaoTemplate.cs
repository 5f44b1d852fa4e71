/*
 * Event data for the result of importing one fingerprint template: the biometric id, the template
 * type and whether the import succeeded, all set once in the constructor and read-only afterwards.
 */
using System;

namespace BrimeNo.Framework.Core.EventArgsCustomizados
{
    /// <summary>Resultado da importação de uma digital de outro produto.</summary>
    public class NotificarImportacaoTemplate : EventArgs
    {
        public NotificarImportacaoTemplate(string idBiometrico, int tipoTemplate, bool importacaoOk)
        {
            IdBiometrico = idBiometrico;
            TipoTemplate = tipoTemplate;
            ImportacaoOk = importacaoOk;
        }

        public string IdBiometrico { get; private set; }
        public int TipoTemplate { get; private set; }
        public bool ImportacaoOk { get; private set; }
    }
}
