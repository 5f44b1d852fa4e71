/*
 * Lets the user set the start and end of a daylight-saving period in a small dialog. On load, the
 * shared Mensagem is created, the layout is restored and PreencherHorarioVerao reads the stored
 * period from the domain Relogio into the masked date fields, showing a sentinel date as empty.
 * Gravar runs GravarHorarioVerao, which validates the fields into a new Relogio entity through
 * ConsistirHorarioVerao, saves it with AtualizarHorVeraoMulti, reports success, reloads and
 * closes. Every dialog reads the one _mensagem object that SetarMensagem fills, so it must exist
 * before any message is shown.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmHorarioVeraoCadastro : Form
    {

        #region Atributos        
        /// <summary>
        /// Created in the Load handler, not the constructor, so it stays null until Load runs and
        /// SetarMensagem cannot be used before then.
        /// </summary>
        Mensagem _mensagem;
        #endregion
        
        public frmHorarioVeraoCadastro()
        {
            InitializeComponent();
            // The window icon is dropped when the registry flag EQUIPAMENTO_BRIMENO is false.
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
                Icon = null;
        }

        /// <summary>
        /// Inicializa as classes
        /// </summary>
        private void InicializarClasses()
        {            
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// A false validation result returns quietly because ConsistirHorarioVerao has already
        /// shown its own warning. Only a positive count from the save shows success, refreshes and
        /// closes. A count of zero leaves the form open with no message.
        /// </summary>
        private void GravarHorarioVerao()
        {
            var cont = 0;

            var _relogio = new Bi.Entidade.Relogio();
            var _relogioDom = new Bi.Dominio.Relogio();
            
            try
            {
                if (!ConsistirHorarioVerao(_relogio))
                    return;

                // The entity saved here holds only the two dates that ConsistirHorarioVerao set.
                cont = _relogioDom.AtualizarHorVeraoMulti(_relogio);

                if (cont > 0)
                {
                    string mensagem = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;

                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagem, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    
                    // Reloads the fields from storage before the form closes.
                    PreencherHorarioVerao();

                    Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                // The message text reads the "mensagem" entry of the inner exception's Data, so
                // this branch expects an inner exception that carries that key.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string menTitulo = Resources.errGRAVAR;
                string menssagem = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, menTitulo, TipoMensagem.Erro, menssagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // A true result from the policy rethrows the original exception with its stack
                // kept; otherwise a generic error dialog with the exception message is shown.
                var result = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (result)                
                    throw;

                string menTitulo = Resources.errGRAVAR;
                string menssagem = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, menTitulo, TipoMensagem.Erro, menssagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Checks the start pair and then the end pair. Each pair is either empty, which stores the
        /// fixed sentinel date, or passes three checks and is parsed into the entity. The entity is
        /// written as checking goes, so a false result can leave it partly filled; the caller then
        /// drops it.
        /// </summary>
        private bool ConsistirHorarioVerao(Bi.Entidade.Relogio _relogioEnt)
        {
            // An empty date mask together with the default "00:00" hour counts as no start. The
            // hour box is hidden, so it normally keeps "00:00".
            if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("00:00"))
            {
                _relogioEnt.InicioHorVerao = DateTime.Parse("01/01/1900 01:01:01");
            }
            else
            {
                // Format checks run first so the user gets the matching warning: the date first,
                // then the hour.
                if (!ValidaFormato.IsDate(mskDataInicioHorVerao.Text))
                {
                    string mensagemErro = Resources.msgAVISO_DATA_INVALIDA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskDataInicioHorVerao.Focus();
                    // Red text on light yellow marks the field that failed, and focus moves there.
                    mskDataInicioHorVerao.ForeColor = Color.Red;
                    mskDataInicioHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                if (!ValidaFormato.IsHour(mskInicioHorVerao.Text))
                {
                    string mensagemErro = Resources.msgAVISO_HORARIO_INVALIDO;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskInicioHorVerao.Focus();
                    mskInicioHorVerao.ForeColor = Color.Red;
                    mskInicioHorVerao.BackColor = Color.LightYellow;
                    return false;
                }

                var datahora = default(DateTime);
                var valida = mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text;
                // The combined date and time is parsed with the pt-BR culture, where dates read
                // day/month/year, as a last check before it is stored.
                if(!DateTime.TryParse(valida, new CultureInfo("pt-BR", false), DateTimeStyles.None, out datahora))
                {
                    string mensagemErro = Resources.msgAVISO_DATA_INVALIDA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskDataInicioHorVerao.Focus();
                    mskDataInicioHorVerao.ForeColor = Color.Red;
                    mskDataInicioHorVerao.BackColor = Color.LightYellow;
                    return false;
                }

                // This parse uses the same text and culture as the TryParse that has just
                // succeeded, so it does not throw here.
                var data = DateTime.Parse(mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text, new CultureInfo("pt-BR", false));
                _relogioEnt.InicioHorVerao = data;
            }

            // The end pair follows the same rules as the start pair.
            if (mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("00:00"))
            {                
                _relogioEnt.FimHorVerao = DateTime.Parse("01/01/1900 01:01:01");                
            }
            else
            {
                if (!ValidaFormato.IsDate(mskDataFimHorVerao.Text))
                {
                    string mensagemErro = Resources.msgAVISO_DATA_INVALIDA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskDataFimHorVerao.Focus();
                    mskDataFimHorVerao.ForeColor = Color.Red;
                    mskDataFimHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                if (!ValidaFormato.IsHour(mskFimHorVerao.Text))
                {
                    string mensagemErro = Resources.msgAVISO_HORARIO_INVALIDO;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskFimHorVerao.Focus();
                    mskFimHorVerao.ForeColor = Color.Red;
                    mskFimHorVerao.BackColor = Color.LightYellow;
                    return false;
                }

                var datahora = default(DateTime);
                var valida = mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text;
                if (!DateTime.TryParse(valida, new CultureInfo("pt-BR", false), DateTimeStyles.None, out datahora))
                {
                    string mensagemErro = Resources.msgAVISO_DATA_INVALIDA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    mskDataFimHorVerao.Focus();
                    mskDataFimHorVerao.ForeColor = Color.Red;
                    mskDataFimHorVerao.BackColor = Color.LightYellow;
                    return false;
                }

                var data = DateTime.Parse(mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text, new CultureInfo("pt-BR", false));
                _relogioEnt.FimHorVerao = data;
            }

            // A missing start with an end present is rejected: either both are set or both are
            // left empty.
            if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("00:00") && !(mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("00:00")))
            {
                string mensagemErro = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }

            if (!mskDataInicioHorVerao.Text.Equals("  /  /") && !mskInicioHorVerao.Text.Equals("  :") && mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("  :"))
            {
                string mensagemErro = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }

            // When both are empty, both hold the sentinel, so they are equal and pass. An equal
            // start and end is accepted; only a start later than the end is rejected.
            if (_relogioEnt.InicioHorVerao > _relogioEnt.FimHorVerao)
            {
                string mensagemErro = Resources.msgAVISO_HORARIO_INICIO_MAIOR;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemErro, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the read and the field fill both succeed. Only the date part of
        /// each stored value is shown, and the hour is reset to "00:00". Saving again therefore
        /// stores midnight on that date.
        /// </summary>
        private bool PreencherHorarioVerao()
        {
            var result = false;
            Bi.Entidade.Relogio _relogioEnt = null;
            var _relogioDom = new Bi.Dominio.Relogio();

            try
            {
                _relogioEnt = _relogioDom.PesquisarHorVeraoMulti();
                
                // Compares the current culture's default text for the stored value with the
                // sentinel literal. A match shows the pair as empty.
                if (_relogioEnt.InicioHorVerao.ToString().Equals("01/01/1900 01:01:01"))
                {
                    mskDataInicioHorVerao.Text = "  /  /";
                    mskInicioHorVerao.Text = "00:00";
                }
                else { mskDataInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(_relogioEnt.InicioHorVerao); mskInicioHorVerao.Text = "00:00"; }

                if (_relogioEnt.FimHorVerao.ToString().Equals("01/01/1900 01:01:01"))
                {
                    mskDataFimHorVerao.Text = "  /  /";
                    mskFimHorVerao.Text = "00:00";
                }
                else { mskDataFimHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(_relogioEnt.FimHorVerao); mskFimHorVerao.Text = "00:00"; }

                result = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string menTitulo = Resources.errCONSULTAR;
                string menssagem = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, menTitulo, TipoMensagem.Erro, menssagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // As in GravarHorarioVerao, a true result rethrows; otherwise the error is shown
                // under the query title.
                var isRethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (isRethrow)                
                    throw;
                string menTitulo = Resources.errCONSULTAR;
                string menssagem = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, menTitulo, TipoMensagem.Erro, menssagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return result;
        }
        #region Métodos
        /// <summary>
        /// Overwrites all four fields of the shared message object on every call. Warnings pass
        /// null as the error detail.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion

        private void btnGravarHorVerao_Click(object sender, EventArgs e)
        {
            GravarHorarioVerao();
        }

        /// <summary>
        /// InicializarClasses must run before PreencherHorarioVerao, because errors while loading
        /// are shown through _mensagem.
        /// </summary>
        private void frmHorarioVerao_Load(object sender, EventArgs e)
        {
            InicializarClasses();
            Interface.RecuperarLayout(this, null, null, 0);
            PreencherHorarioVerao();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 opens help whichever control has focus.
        /// </summary>
        private void frmHorarioVeraoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
   
        }        
    }
}
