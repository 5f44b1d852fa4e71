using System.Collections.Generic;

namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Pessoa enviada pelo driver: PersonId (23 bytes de texto completados com espaços), PIS
    /// (texto com tamanho), nome (texto com tamanho), quantidade de cartões (1) e os cartões
    /// (8 bytes cada, big-endian). No registro de inclusão/alteração (M05_12) vem ainda a senha
    /// (texto com tamanho).
    /// </summary>
    public class Person
    {
        private string _personId;
        private string _pis;
        private string _name;
        private List<ulong> _cards = new List<ulong>();
        private string _password = string.Empty;

        /// <summary>
        /// Registro da lista de pessoas (R05_23); consome-o do buffer.
        /// </summary>
        public Person(ref byte[] buffer) : this(ref buffer, false)
        {
        }

        /// <summary>
        /// Com comSenha, lê o registro de inclusão/alteração (M05_12), que termina com a senha.
        /// </summary>
        public Person(ref byte[] buffer, bool comSenha)
        {
            _personId = Ferramentas.LerTextoFixo(ref buffer, 23);
            _pis = Ferramentas.LerTexto(ref buffer);
            _name = Ferramentas.LerTexto(ref buffer);

            int qtdCartoes = Ferramentas.LerByte(ref buffer);
            for (int i = 0; i < qtdCartoes; i++)
            {
                _cards.Add(Ferramentas.LerUInt64(ref buffer));
            }

            if (comSenha)
            {
                _password = Ferramentas.LerTexto(ref buffer);
            }
        }

        public string PersonId
        {
            get { return _personId; }
        }

        public string PIS
        {
            get { return _pis; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Números dos cartões da pessoa, na ordem recebida.
        /// </summary>
        public List<ulong> Cards
        {
            get { return _cards; }
        }

        /// <summary>
        /// Senha de teclado; vazia no registro da lista de pessoas.
        /// </summary>
        public string Password
        {
            get { return _password; }
        }
    }
}
