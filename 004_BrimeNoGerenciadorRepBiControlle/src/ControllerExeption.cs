/*
 * Exception type that passes a message, and optionally an inner exception, straight to
 * System.Exception.
 */
using System;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    class ControllerExeption : System.Exception
    {


        public ControllerExeption(string msg)
            : base(msg) { }
        public ControllerExeption(string message, Exception e)
            : base(message, e) { }
    }
}
