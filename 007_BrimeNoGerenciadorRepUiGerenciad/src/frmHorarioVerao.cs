/*
 * Modal window that edits the daylight-saving start and end stored for a RepBase.
 * ShowDialog(RepBase) stores the device and creates the shared Mensagem. Load then reads the
 * stored period into the four masked fields. The save button validates those fields, builds a
 * Relogio and sends it through _rep.Relogio.AtualizarHorVerao. A blank date and hour pair is saved
 * as the 01/01/1900 01:01:01 marker and shown again as blank fields, and the caller receives OK
 * only after a save that the device reports as successful.
 */
using System;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using System.Drawing;
using BrimeNo.GerenciadorRep.Ferramentas;
using System.Globalization;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using Relogio = BrimeNo.GerenciadorRep.Bi.Entidade.Relogio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	public partial class frmHorarioVerao : Form
	{
		#region Declaração de variáveis

		private RepBase _rep;
		/// <summary>
		/// A single instance serves every message box; each SetarMensagem call overwrites all four
		/// of its fields before a new frmMensagem displays it.
		/// </summary>
		private Mensagem _mensagem;

		#endregion

		/// <summary>
		/// Starts as Cancel and becomes OK only in GravarHorarioVerao after a positive result, so
		/// closing the window any other way returns Cancel.
		/// </summary>
		DialogResult _result = DialogResult.Cancel;

		public frmHorarioVerao()
		{
			InitializeComponent();

			// The window icon is kept only when the EQUIPAMENTO_BRIMENO registry flag is set.
			if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
				this.Icon = null;
		}


		#region Métodos

		public DialogResult ShowDialog(RepBase rep)
		{
			_rep = rep;
			// Must run before the modal loop starts, because Load calls PreencherHorarioVerao,
			// whose error paths write into _mensagem.
			InicializarClasses();
			// Calls the parameterless Form overload, not this method, and blocks until Close;
			// _result is read only after the window has closed.
			this.ShowDialog();

			return _result;
		}

		/// <summary>
		/// Instancia as classes necessárias para o funcionamento da tela.
		/// </summary>
		private void InicializarClasses()
		{
			_mensagem = new Mensagem();
		}

		/// <summary>
		/// Grava os parâmetros de horário de verão no Rep.
		/// </summary>
		private void GravarHorarioVerao()
		{
			int _retorno = 0;
			Relogio _relogioEnt = new Relogio();
			// Only the configuration id is copied from the device; the two dates are filled in by
			// ConsistirHorarioVerao, and nothing is sent when it returns false.
			_relogioEnt.ConfiguracaoId = _rep.ConfiguracaoId;
			try
			{
				// realiza a atualização dos parâmetros de horário de verão no Rep
				if (ConsistirHorarioVerao(_relogioEnt))
				{
					// A result of zero or less shows no message and leaves the form open with the
					// values still typed in.
					_retorno = _rep.Relogio.AtualizarHorVerao(_relogioEnt);

					//verifica se a operação foi realizada com sucesso
					if (_retorno > 0)
					{
						string mensagem = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;

                        frmMensagem _frmMensagem = new frmMensagem();
						SetarMensagem(this.Text, mensagem, TipoMensagem.Concluido, null);
						_frmMensagem.ShowDialog(_mensagem, this);

						// Reloads the stored period from the device into the fields just before
						// the form closes.
						PreencherHorarioVerao();
						_result = DialogResult.OK;
						this.Close();
					}
				}
			}
			catch (AppBrimenoException ex)
			{
				ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

				string mensagemTopo = Resources.errGRAVAR;
				// The detail text joins the inner exception's Data entry "mensagem" with the outer
				// exception's message.
				string mensagemErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
				SetarMensagem(this.Text, mensagemTopo, TipoMensagem.Erro, mensagemErro);
				_frmMensagem.ShowDialog(_mensagem, this);
			}
			catch (Exception ex)
			{
				// The Enterprise Library policy returns true when it recommends rethrowing; in
				// that case the exception leaves this method instead of being shown to the user.
				bool ret = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (ret)
				{
					throw;
				}
				else
				{
					string mensagemTopo = Resources.errGRAVAR;
					string mensagemErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

					frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagemTopo, TipoMensagem.Erro, mensagemErro);
					_frmMensagem.ShowDialog(_mensagem, this);
				}
			}
		}

		/// <summary>
		/// Consiste os campos da tela de horário de verão.
		/// </summary>
		private bool ConsistirHorarioVerao(Relogio _relogioEnt)
		{

			// Both fields showing only their literals means no start is set. Filling just one of
			// the pair goes to the else branch, where the blank one fails IsDate or IsHour.
			if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("  :"))
			{
				// The marker reads the same under day-first and month-first cultures, because day
				// and month are both 01.
				_relogioEnt.InicioHorVerao = DateTime.Parse("01/01/1900 01:01:01");
			}
			else
			{
				if (!ValidaFormato.IsDate(mskDataInicioHorVerao.Text))
				{
					string mensagem = Resources.msgAVISO_DATA_INVALIDA;

                    frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
					_frmMensagem.ShowDialog(_mensagem, this);

					mskDataInicioHorVerao.Focus();
					mskDataInicioHorVerao.ForeColor = Color.Red;
					mskDataInicioHorVerao.BackColor = Color.LightYellow;

					return false;
				}

				if (!ValidaFormato.IsHour(mskInicioHorVerao.Text))
				{
					string mensagem = Resources.msgAVISO_HORARIO_INVALIDO;

                    frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
					_frmMensagem.ShowDialog(_mensagem, this);

					mskInicioHorVerao.Focus();
					mskInicioHorVerao.ForeColor = Color.Red;
					mskInicioHorVerao.BackColor = Color.LightYellow;

					return false;
				}

				// Parsed with pt-BR, so the text is read as day/month/year followed by a 24-hour
				// time.
				DateTime dataHoraInicio = DateTime.Parse(mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text, new CultureInfo("pt-BR", false));

				_relogioEnt.InicioHorVerao = dataHoraInicio;
			}

			if (mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("  :"))
			{
				// Same marker as the start, so a blank end is stored the same way as a blank
				// start.
				_relogioEnt.FimHorVerao = DateTime.Parse("01/01/1900 01:01:01");
			}
			else
			{

				if (!ValidaFormato.IsDate(mskDataFimHorVerao.Text))
				{
					string mensagem = Resources.msgAVISO_DATA_INVALIDA;

                    frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
					_frmMensagem.ShowDialog(_mensagem, this);

					mskDataFimHorVerao.Focus();
					mskDataFimHorVerao.ForeColor = Color.Red;
					mskDataFimHorVerao.BackColor = Color.LightYellow;

					return false;
				}

				if (!ValidaFormato.IsHour(mskFimHorVerao.Text))
				{

					string mensagem = Resources.msgAVISO_HORARIO_INVALIDO;

                    frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
					_frmMensagem.ShowDialog(_mensagem, this);

					mskFimHorVerao.Focus();
					mskFimHorVerao.ForeColor = Color.Red;
					mskFimHorVerao.BackColor = Color.LightYellow;

					return false;
				}

				DateTime dataHoraFim = DateTime.Parse(mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text, new CultureInfo("pt-BR", false));

				_relogioEnt.FimHorVerao = dataHoraFim;
			}

			// Runs only after both pairs have passed validation. It rejects a blank start paired
			// with a filled end, and the next check rejects the mirror case. Two blank pairs pass
			// and save two markers.
			if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("  :") && !mskDataFimHorVerao.Text.Equals("  /  /") && !mskFimHorVerao.Text.Equals("  :"))
			{
				string mensagem = Resources.msgAVISO_HORARIO_PREENCHIDOS;

                frmMensagem _frmMensagem = new frmMensagem();
				SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
				_frmMensagem.ShowDialog(_mensagem, this);

				return false;
			}

			if (!mskDataInicioHorVerao.Text.Equals("  /  /") && !mskInicioHorVerao.Text.Equals("  :") && mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("  :"))
			{
				string mensagem = Resources.msgAVISO_HORARIO_PREENCHIDOS;

                frmMensagem _frmMensagem = new frmMensagem();
				SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
				_frmMensagem.ShowDialog(_mensagem, this);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Preenche os dados de horário de verão da tela com os dados do Rep.
		/// </summary>
		private bool PreencherHorarioVerao()
		{
			bool ret = false;

			Relogio _relogioEnt = null;
			try
			{
				// Reads the stored period for the same configuration id that GravarHorarioVerao
				// writes to.
				_relogioEnt = _rep.Relogio.PesquisarHorVerao(_rep.ConfiguracaoId);
				// The marker is detected by comparing its ToString() text in the current culture,
				// so it matches only when that culture renders it exactly as this string;
				// otherwise the marker date is shown as a real value.
				if (_relogioEnt.InicioHorVerao.ToString().Equals("01/01/1900 01:01:01"))
				{
					mskDataInicioHorVerao.Text = "  /  /";
					mskInicioHorVerao.Text = "  :";
				}
				else
				{
					// ValidaFormato turns the stored value back into the text the date and hour
					// masks expect.
					mskDataInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(_relogioEnt.InicioHorVerao);
					mskInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(_relogioEnt.InicioHorVerao);
				}

				if (_relogioEnt.FimHorVerao.ToString().Equals("01/01/1900 01:01:01"))
				{
					mskDataFimHorVerao.Text = "  /  /";
					mskFimHorVerao.Text = "  :";
				}
				else
				{
					mskDataFimHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(_relogioEnt.FimHorVerao);
					mskFimHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(_relogioEnt.FimHorVerao);
				}

				// Set only after all four fields have been filled; both catch paths leave it
				// false.
				ret = true;
			}
			catch (AppBrimenoException ex)
			{
				ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

				string mensagemTopo = Resources.errCONSULTAR;
				string mensagemErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
				SetarMensagem(this.Text, mensagemTopo, TipoMensagem.Erro, mensagemErro);
				_frmMensagem.ShowDialog(_mensagem, this);
			}
			catch (Exception ex)
			{
				bool tratado = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (tratado)
				{
					// Faz o relançamento da exceção para que possa ser realizado 
					// um tratamento final, se necessário.
					throw;
				}
				else
				{
					string mensagemTopo = Resources.errCONSULTAR;
					string mensagemErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());


                    frmMensagem _frmMensagem = new frmMensagem();
					SetarMensagem(this.Text, mensagemTopo, TipoMensagem.Erro, mensagemErro);
					_frmMensagem.ShowDialog(_mensagem, this);
				}
			}

			return ret;
		}

		/// <summary>
		/// Informa os parâmetros para o objeto Mensagem.
		/// </summary>
		/// <param name="titulo">Texto informativo do título do formulário Mensagem.</param>
		/// <param name="mensagemStatus">Mensagem Principal que será exibida na tela.</param>
		/// <param name="tipoMensagem">enum que definirá qual icone será exibido na tela.</param>
		/// <param name="detalheErro">Mensagem que será exibica em caso de erro</param>
		private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
		{
			_mensagem.Titulo = titulo;
			_mensagem.MensagemStatus = mensagemStatus;
			_mensagem.TipoMensagem = tipoMensagem;
			_mensagem.DetalheErro = detalheErro;
		}

		#endregion

		#region Eventos da tela


		private void btnGravarHorVerao_Click(object sender, EventArgs e)
		{
			GravarHorarioVerao();
		}

		private void frmHorarioVerao_Load(object sender, EventArgs e)
		{
            Interface.RecuperarLayout(this, null, null, 0);
            PreencherHorarioVerao();
        }

        #endregion

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves _result at Cancel, so the caller of ShowDialog(RepBase) sees no
            // change.
            this.Close();
        }

        private void frmHorarioVerao_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so F1 reaches this handler even while a masked field
            // has focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
	}
}
