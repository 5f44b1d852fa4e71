/*
 * JSON shape of an error body from the signing service. Only httpStatus and message are read, to
 * build the error text.
 */
using System;
using System.Runtime.Serialization;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    [DataContract]
    public class bodyDTO
    {
        [DataMember]
        public String message { get; set; }

        [DataMember]
        public String httpStatus { get; set; }

        [DataMember]
        public int code { get; set; }

        [DataMember]
        public String type { get; set; }

        [DataMember]
        public String title { get; set; }

        [DataMember]
        public String body { get; set; }

        [DataMember]
        public String etity { get; set; }
    }
}
