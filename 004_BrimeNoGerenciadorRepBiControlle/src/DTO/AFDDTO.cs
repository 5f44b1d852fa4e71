/*
 * JSON contract with a document, a device serial, a cei value and the record lines as a string
 * list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller.DTO
{
    [DataContract]
    public class AFDDTO
    {
        [DataMember]
        public string documento { get; set; }

        [DataMember]
        public string repSerial { get; set; }

        [DataMember]
        public string cei { get; set; }

        [DataMember]
        public List<string> afd { get; set; }
    }
}
