/*
 * Runs as a Windows service that drives a Maquina instance in a loop. OnStart only launches a
 * background thread. That thread loads settings into RegistrySingleton, waits until the database
 * answers, clears the pending send table and then starts a second background thread. The second
 * thread calls maquina.Processar once a second while executando is true. OnStop clears that flag
 * and clears the send table again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

using InnerRepService.Controller.Maquina;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService
{
	public class InnerRepService : ServiceBase
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Cleared only by OnStop. The worker loop checks it before each pass, so a pass that is
		/// already running finishes before the loop exits.
		/// </summary>
		private bool executando = true;
		private Maquina maquina = new Maquina();
		private static EventLog Log;

		public InnerRepService()
		{
			try
			{
				Thread.CurrentThread.Name = "Principal";
				InitializeComponent();
				// Registers the source named NAME_LOG under the log named SOURCE_LOG, only the
				// first time the service is constructed on a machine.
				if (!EventLog.SourceExists(Constantes.ServiceConst.NAME_LOG))
					EventLog.CreateEventSource(Constantes.ServiceConst.NAME_LOG, Constantes.ServiceConst.SOURCE_LOG);
				ServiceName = Constantes.ServiceConst.NAME_SERVICE;
				EventLog.Log = Constantes.ServiceConst.SOURCE_LOG;
				CanHandlePowerEvent = true;
				CanHandleSessionChangeEvent = true;
				CanPauseAndContinue = true;
				CanShutdown = true;
				CanStop = true;
			}
			catch (Exception ex)
			{
				// A failure here is only logged. The object is still built, with whatever settings
				// were applied before the throw.
				LogService.getInstance().GravarLog("EXCEPTION - InnerRepService: " + ex.Message);
			}
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				// The start sequence runs on a background thread so OnStart returns at once.
				Thread inicio = new Thread(new ThreadStart(IniciarEmSegundoPlano));
				inicio.IsBackground = true;
				inicio.Start();
			}
			catch (Exception ex)
			{
				LogService.getInstance().GravarLog("EXCEPTION - OnStart: " + ex.Message);
			}
		}

		private void IniciarEmSegundoPlano()
		{
			try
			{
				// Order matters. Settings load first, then TestarBanco blocks until the database
				// answers, and only then can the send table be cleared.
				CarregadoValoresSingleton();
				TestarBanco();
				LogService.getInstance().GravarLog("Iniciando Servico: " + Assembly.GetEntryAssembly().GetName().Version.ToString());
				LimpaTabelaEnvioRep();
				IniciarServico();
			}
			catch (Exception ex)
			{
				LogService.getInstance().GravarLog("EXCEPTION - OnStart: " + ex.Message);
			}
		}

		/// <summary>
		/// Calls VerificarArquivoIni before getInstance so that the INI-based configuration exists
		/// before it is read. The ping and custom-file flags are copied from it, and the remaining
		/// RegistrySingleton values are fixed here.
		/// </summary>
		private void CarregadoValoresSingleton()
		{
			ConfigBD_Entidade conn = new ConfigBD_Entidade();
			conn = new ConfigBD_Entidade();
			ConfigBD_BI.VerificarArquivoIni();
			conn = ConfigBD_BI.getInstance();

			// Converts the double 7500 to the integer 7500.
			RegistrySingleton.GetInstance().TIMEOUT_BASE = Convert.ToInt32(7500d);

			RegistrySingleton.GetInstance().REDE_REMOTA = false;
			RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO = true;
			RegistrySingleton.GetInstance().PINGINATIVO = conn.TipoPingInativo;
			RegistrySingleton.GetInstance().ArquivoCustomizado = conn.TipoArquivoCustomizado;
			RegistrySingleton.GetInstance().VALIDAR_SERIAL = true;
			try
			{
				// Any exception from this lookup leaves GERAR_LOG false instead of aborting
				// startup. This matters because it runs before TestarBanco has confirmed the
				// database.
				RegistrySingleton.GetInstance().GERAR_LOG = ColetaAutomatica.PesquisarColetaAutomatica().GerarLog;
			}
			catch
			{
				RegistrySingleton.GetInstance().GERAR_LOG = false;
			}

		}

		/// <summary>
		/// HOJE CARREGA O TEMPO DO STATUS DO PAPEL NA REGISTRY
		/// </summary>
		private void CarregarConfiguracoes()
		{
			BrimeNo.GerenciadorRep.Bi.Entidade.ConfiguracoesGerais config = new BrimeNo.GerenciadorRep.Bi.Entidade.ConfiguracoesGerais();
			ConfiguracoesGerais da = new ConfiguracoesGerais();
			config = da.PesquisarConfigGerais();

			RegistrySingleton.GetInstance().TEMPOSTATUSPAPEL = config.TempoStatusPapel;
		}

		/// <summary>
		/// Blocks the start thread until TestarConexaoDB returns 0. A non-zero result waits 20
		/// seconds before retrying, so three failed checks delay startup by about 60 seconds. An
		/// exception is logged and retried at once, with no pause.
		/// </summary>
		private void TestarBanco()
		{
			bool ok = false;
			do
			{
				try
				{
					ok = (ManutencaoDB.TestarConexaoDB() == 0);
					if (!ok)
					{
						Thread.Sleep(20000);
					}
				}
				catch (Exception ex)
				{
					LogService.getInstance().GravarLog("EXCEPTION - testarBanco: " + ex.Message);
				}
			}
			while (!ok);
		}

        #region iniciar serviço
        private void IniciarServico()
        {
            try
            {
                LogService.getInstance().GravarLog("Base carregada ");
                // A background thread lets the start sequence end and does not keep the process
                // alive on its own.
                Thread processo = new Thread(new ThreadStart(ExcecutarProcesso));
                processo.IsBackground = true;
                processo.Start();
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - IniciarServico: " + ex.Message);
            }
        }

        /// <summary>
        /// Sleeps 1 second before every Processar call. Exceptions are logged and the loop
        /// continues, so one failing pass does not end the worker.
        /// </summary>
        private void ExcecutarProcesso()
        {
            LogService.getInstance().GravarLog("Iniciando Processo");

            while (executando)
            {
                try
                {
                    Thread.Sleep(1000);
                    maquina.Processar();
                }
                catch (Exception ex)
                {
                    LogService.getInstance().GravarLog("EXCEPTION - ExecutarProcesso: " + ex.Message);
                }
            }
        }
        #endregion

		protected override void OnStop()
		{
			try
			{
				LogService.getInstance().GravarLog("Parando Servico... ");
				// The flag is cleared before the table cleanup, so the worker stops after its
				// current pass even if the cleanup fails.
				executando = false;
				LimpaTabelaEnvioRep();
			}
			catch (Exception ex)
			{
				LogService.getInstance().GravarLog("EXCEPTION - OnStop: " + ex.Message);
			}
		}

		/// <summary>
		/// Runs at start and at stop. For each pending entry it deletes that REP's rows and
		/// releases it, pausing 50 ms between entries. It then releases everything and deletes the
		/// stored templates. An exception stops the remaining steps and is only logged.
		/// </summary>
		private void LimpaTabelaEnvioRep()
		{
			try
			{
				List<EnvioRep> ListaRep = new List<EnvioRep>();
				EnvioREP EnvioRepDa = new EnvioREP();
				ListaRep = EnvioRepDa.PesquisarEnvioREPGeral();
				foreach (EnvioRep rep in ListaRep)
				{
					EnvioRepDa.ExcluirEnvioREPPorREP(rep.Rep);
					EnvironmentHelper.LiberarRep(rep.Rep);
					Thread.Sleep(50); // espera para terminar a comunicação com a base //
				}
				EnvironmentHelper.LiberarRep(); // Finalmente libera todos//
				EnvioRepDa.ExcluirTemplatesEnvioREP();
			}
			catch (Exception ex)
			{
				LogService.getInstance().GravarLog("EXCEPTION - LimpaTabelaEnvioRep: " + ex.Message);
			}
		}

		#region Código gerado pelo Designer de Componentes

		/// <summary>
		/// Limpar os recursos que estiverem sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Exigido pelo suporte do Designer. Não modifique o conteúdo deste método
		/// com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            Log = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(Log)).BeginInit();
            this.ServiceName = "InnerRepService";
            ((System.ComponentModel.ISupportInitialize)(Log)).EndInit();
			
		}
		#endregion
	}
}
