namespace Brareza.VMwareIntegration
{
	// Starts the virtual-center monitor: keeps the deployment database in step with the registered
	// virtual centers until the process is stopped.
	static class Program
	{
		static void Main()
		{
			new VCMonitor().MonitorVCs();
		}
	}
}
