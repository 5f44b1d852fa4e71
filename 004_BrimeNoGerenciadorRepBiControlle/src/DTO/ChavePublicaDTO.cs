/*
 * Data contract with two string members, modulus and exponent, each serialized under its property
 * name.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller.DTO
{
    [DataContract]
    public class ChavePublicaDTO
    {
        [DataMember]
        public string modulus { get; set; }
        [DataMember]
        public string exponent { get; set; }

    }
}
