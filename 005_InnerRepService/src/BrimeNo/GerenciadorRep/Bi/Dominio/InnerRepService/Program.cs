/*
 * Waits 20 seconds, then hands a single InnerRepService instance to ServiceBase.Run.
 */
using System.ServiceProcess;

namespace BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService
{
	public static class InnerService
	{
		static void Main()
		{
            System.Threading.Thread.Sleep(20000);
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] 
			{ 
				new InnerRepService()
			};
			ServiceBase.Run(ServicesToRun);
		}
	}
}
