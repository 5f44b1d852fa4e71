/*
 * Reply to the public-key post: a session uuid and the RSA-encrypted AES key material as Base64.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller.DTO
{
    [DataContract]
    class AESRetDTO
    {
        [DataMember]
        public string uuid { get; set; }

        [DataMember]
        public string key { get; set; }
    }
}
