/*
 * Login data contract. ClienteController expects username in the form "prefix/user" and splits it
 * on '/'.
 */
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    [DataContract]
    public class UsuarioDTO
    {
        [DataMember]
        public string username { get; set; }

        [DataMember]
        public string password { get; set; }
    }
}
