// Stands for the JSON bodies of the cloud and REP-A signer services, in the shapes part 004 writes and reads.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Nuvem
{
    [DataContract]
    internal class UsuarioDTO
    {
        [DataMember] public string username { get; set; }
        [DataMember] public string password { get; set; }
    }

    [DataContract]
    internal class TokenDTO
    {
        [DataMember] public string token { get; set; }
        [DataMember] public string urlServidorColeta { get; set; }
    }

    /// <summary>Reply of rest/auth and rest/validate when the login is refused; code is a string there.</summary>
    [DataContract]
    internal class MensagemHttp
    {
        [DataMember] public string message { get; set; }
        [DataMember] public string httpStatus { get; set; }
        [DataMember] public string code { get; set; }
    }

    [DataContract]
    internal class bodyDTO
    {
        [DataMember] public string message { get; set; }
        [DataMember] public string httpStatus { get; set; }
        [DataMember] public int code { get; set; }
        [DataMember] public string type { get; set; }
        [DataMember] public string title { get; set; }
        [DataMember] public string body { get; set; }
        [DataMember] public string etity { get; set; }
    }

    [DataContract]
    internal class AFDDTO
    {
        [DataMember] public string documento { get; set; }
        [DataMember] public string repSerial { get; set; }
        [DataMember] public string cei { get; set; }
        [DataMember] public List<string> afd { get; set; }
    }

    [DataContract]
    internal class ChavePublicaDTO
    {
        [DataMember] public string modulus { get; set; }
        [DataMember] public string exponent { get; set; }
    }

    [DataContract]
    internal class AESRetDTO
    {
        [DataMember] public string uuid { get; set; }
        [DataMember] public string key { get; set; }
    }

    [DataContract]
    internal class InfoZipDTO
    {
        [DataMember] public string uuid { get; set; }
        [DataMember] public string key { get; set; }
        [DataMember] public string zip { get; set; }
    }

    [DataContract]
    internal class KeyAssinadorRepA
    {
        [DataMember] public int tipoDocumento { get; set; }
        [DataMember] public string documento { get; set; }
        [DataMember] public string razaoSocial { get; set; }
        [DataMember] public string numeroProcesso { get; set; }
    }
}
