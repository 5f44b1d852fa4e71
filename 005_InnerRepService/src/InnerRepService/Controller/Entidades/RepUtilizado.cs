/*
 * Extends the domain RepBase with per-REP processing state: the current MaquinaUtils.Estados step,
 * two wait timestamps, a template model and action, and a biometric list. CarregarDominio copies a
 * domain instance's connection and device settings into this object and restarts its state.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using InnerRepService.Controller.Maquina;

namespace InnerRepService.Controller.Entidades
{
	public class RepUtilizado : BrimeNo.GerenciadorRep.Bi.Dominio.RepBase
	{
		/// <summary>
		/// This is the entity RepBase, a different type from the domain RepBase base class despite
		/// the shared short name. CarregarDominio does not set it.
		/// </summary>
		public BrimeNo.GerenciadorRep.Bi.Entidade.RepBase RepEnt { get; set; }

		/// <summary>
		/// Estado atual em que o REP se encontra.
		/// </summary>
		public MaquinaUtils.Estados EstadoAtual { get; set; }

		/// <summary>
		/// Starts at -1. Nothing in this class changes it.
		/// </summary>
		public Int32 ModeloTemplate = -1;

		public DateTime AguardaColeta { get; set; }

		public DateTime AguardaPapel { get; set; }

		public string AcaoTemplate { get; set; }

		// Lista com as biometrias do rep //
		public SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.UsuarioBio> ListaBioAtualiza { get; set; }

		public RepUtilizado()
		{
			AguardaPapel = DateTime.Now;
			// Starts eight minutes in the past. An instance created at 10:00 gets 09:52, while
			// AguardaPapel gets 10:00.
			AguardaColeta = DateTime.Now.AddMinutes(-8);
		}

		#region MÉTODOS - CARREGAR DOMINIO - ETAPA DO ESTADO DE ATENDIMENTO DE ENVIO DE REP

		/// <summary>
		/// Carrega o dominio na reputilizado.
		/// </summary>
		/// <param name="dominio">Dominio de repbase.</param>
		public void CarregarDominio(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase dominio)
		{
			try
			{

				// The state is reset to the first enum step before any copying, so a reload always
				// restarts the REP's cycle, even if a later assignment throws.
				EstadoAtual = MaquinaUtils.Estados.VerificarCancelados;
				// The copy covers the connection, identity and configuration members only. RepEnt,
				// the wait timestamps, AcaoTemplate, ModeloTemplate and ListaBioAtualiza keep
				// their current values.
				ClienteSocket = dominio.ClienteSocket;
				CartaoEmpregado = dominio.CartaoEmpregado;
				ChaveComunicacao = dominio.ChaveComunicacao;
				ConfiguracaoId = dominio.ConfiguracaoId;
				ConfiguracaoLeitorCpf = dominio.ConfiguracaoLeitorCpf;
				ConfiguracaoLeitorDataHora = dominio.ConfiguracaoLeitorDataHora;
				CpfResponsavel = dominio.CpfResponsavel;
				Desc = dominio.Desc;
				DNS = dominio.DNS;
				Empregado = dominio.Empregado;
				Empregador = dominio.Empregador;
				EnvioConfigAvancadas = dominio.EnvioConfigAvancadas;
				EnvioNSR = dominio.EnvioNSR;
				EnvioRep = dominio.EnvioRep;
				Gateway = dominio.Gateway;
				Gmt = dominio.Gmt;
				grupoId = dominio.grupoId;
				Host = dominio.Host;
				intervaloConexao = dominio.intervaloConexao;
				IpAddress = dominio.IpAddress;
				ipServidor = dominio.ipServidor;
				Local = dominio.Local;
				Marcacao = dominio.Marcacao;
				mascaraRede = dominio.mascaraRede;
				MultiRep = dominio.MultiRep;
				NomeRep = dominio.NomeRep;
				nomeServidor = dominio.nomeServidor;
				NumTerminal = dominio.NumTerminal;
				Port = dominio.Port;
				portaServidor = dominio.portaServidor;
				PortaVariavel = dominio.PortaVariavel;
				redeRemota = dominio.redeRemota;
				Relogio = dominio.Relogio;
				repClient = dominio.repClient;
				RepId = dominio.RepId;
				RepIdLeitoraSenior = dominio.RepIdLeitoraSenior;
				RepIdSenior = dominio.RepIdSenior;
				SenhaBio = dominio.SenhaBio;
				SenhaEmpregado = dominio.SenhaEmpregado;
				SenhaComunic = dominio.SenhaComunic;
				SenhaRelogio = dominio.SenhaRelogio;
				Serial = dominio.Serial;
				Sincronizado = dominio.Sincronizado;
				Status = dominio.Status;
				TecnologiaBio = dominio.TecnologiaBio;
				TecnologiaProx = dominio.TecnologiaProx;
				tempoEspera = dominio.tempoEspera;
				TempoEsperaConexao = dominio.TempoEsperaConexao;
				Tentativas = dominio.Tentativas;
				TimeoutExtra = dominio.TimeoutExtra;
				TipoConexao = dominio.TipoConexao;
				TipoConexaoDNS = dominio.TipoConexaoDNS;
				TipoTerminal = dominio.TipoTerminal;
				TipoTerminalId = dominio.TipoTerminalId;
				VersaoBaixaFW = dominio.VersaoBaixaFW;
				VersaoFW = dominio.VersaoFW;
				VersaoFWCompleto = dominio.VersaoFWCompleto;
			}
			catch (Exception ex)
			{
				// The exception is only written to the console. Members assigned before the
				// failure keep their new values, and those after it keep their old values.
				Console.WriteLine(ex.Message);
			}
		}

		#endregion //MÉTODOS - CARREGAR DOMINIO - ETAPA DO ESTADO DE ATENDIMENTO DE ENVIO DE REP
	}
}
