/*
 * Body of the signing request: the session uuid, the encrypted signer JSON and the zip content,
 * all as text.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller.DTO
{
    [DataContract]
    class InfoZipDTO
    {
        [DataMember]
        public string uuid { get; set; }
        
        [DataMember]
        public string key { get; set; }
        
        [DataMember]
        public string zip { get; set; }
    }
}
