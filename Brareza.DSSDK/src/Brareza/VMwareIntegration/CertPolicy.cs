using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Brareza.VMwareIntegration
{
	/// <summary>
	/// Certificate policy set by VCMonitor and VmaClient: a virtual center serves its SDK over
	/// https with its own (usually self-signed) certificate, which is accepted.
	/// </summary>
	public class CertPolicy : ICertificatePolicy
	{
		public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
		{
			return true;
		}
	}
}
