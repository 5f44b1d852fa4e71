/*
 * Data contract with an integer tipoDocumento and three strings, documento, razaoSocial and
 * numeroProcesso, each serialized under its property name.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller.DTO
{
    [DataContract]
    public class KeyAssinadorRepA
    {
        #region Propriedades

        [DataMember]
        public int tipoDocumento { get; set; }

        [DataMember]
        public string documento { get; set; }

        [DataMember]
        public string razaoSocial { get; set; }

        [DataMember]
        public string numeroProcesso { get; set; }
        
        #endregion

    }
}
