/*
 * Internal data contract with three string members, message, httpStatus and code; httpStatus and
 * code are held as text, not numbers.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    [DataContract]
    class MensagemHttp
    {
        [DataMember]
        public string message { get; set; }
        
        [DataMember]
        public string httpStatus { get; set; }
        
        [DataMember]
        public string code { get; set; }
    }
}
