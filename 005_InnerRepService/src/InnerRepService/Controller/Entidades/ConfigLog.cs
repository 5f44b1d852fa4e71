/*
 * Holds a boolean flag, a REP id and a text value. Each property simply reads and writes its own
 * backing field, with no checks.
 */
namespace InnerRepService.Controller.Entidades {
    public class ConfigLog {
        private bool _logdEquipamento;
        private int _repId;
        private string _informacao;

        public bool LogEquipamento { 
            get { return _logdEquipamento; } 
            set { _logdEquipamento = value; } 
        }
        public int RepId { 
            get { return _repId; } 
            set { _repId = value; } 
        }
        public string Informacao {
            get { return _informacao; }
            set { _informacao = value; }
        }
    }
}
