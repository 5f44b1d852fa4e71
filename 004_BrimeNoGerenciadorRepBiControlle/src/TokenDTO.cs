/*
 * Internal data contract for a token and its collection server URL, both of which
 * ClienteController reads and stores.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    [DataContract]
    class TokenDTO
    {
        [DataMember]
        public string token { get; set; }

        [DataMember]
        public string urlServidorColeta { get; set; }
    }
}
