using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService
{
	/// <summary>
	/// Lets InstallUtil find and run this installer.
	/// </summary>
	[RunInstaller(true)]
	public class InnerRepServiceInstaller : Installer
	{
		public InnerRepServiceInstaller()
		{
			ServiceProcessInstaller serviceProcessInstaller =
			   new ServiceProcessInstaller();
			ServiceInstaller serviceInstaller = new ServiceInstaller();

			//# Service Account Information
			serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
			serviceProcessInstaller.Username = null;
			serviceProcessInstaller.Password = null;

			//# Service Information
			serviceInstaller.DisplayName = Constantes.ServiceConst.NAME_SERVICE;
			// Starts at boot. Main then waits 20 s before registering.
			serviceInstaller.StartType = ServiceStartMode.Automatic;

			//# This must be identical to the ServiceBase name
			//# set in the constructor of InnerRepService
			serviceInstaller.ServiceName = Constantes.ServiceConst.NAME_SERVICE;

           

			string Texto = "";

			// The version is fixed into the description at install time. Reinstalling is the only
			// way to update it.
			Texto = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			serviceInstaller.Description = "Serviço para equipamentos Inner Rep Brimeno, " +
				Constantes.ServiceConst.NAME_SERVICE + ",  versão " + Texto +
				", para uso com Gerenciador Inner Rep. " + Environment.NewLine +
				" É responsável por toda a comunicação do Inner Rep: envio de relógio, configuração, digitais, coleta e verificação de papel.";
			//# You can add any number of ServiceInstallers, for instance if you have
			//# multiple services running in your EXE
			Installers.Add(serviceProcessInstaller);
			Installers.Add(serviceInstaller);
		}
	}
}
