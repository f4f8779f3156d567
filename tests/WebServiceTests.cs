/*
 * Tests the hosted web services over SOAP with the proxy classes declared in the global namespace.
 * Url builds each service address from WEBPORT. The tests check that a refused request comes back
 * as a server fault. They also check that, once security is on, only the administrator's password
 * passes.
 */
using System;
using System.Web.Services.Protocols;
using Xunit;

namespace Brareza.Tests
{
    // Runs against the web services that Brareza.QUAMELIO.DS.Web/host/start.sh serves (port WEBPORT, 8080 by default).
    public class WebServiceTests
    {
        internal static string Url(string service)
        {
            return string.Format("http://127.0.0.1:{0}/Brareza.QUAMELIO.DS/{1}ManagementService.asmx",
                Environment.GetEnvironmentVariable("WEBPORT") ?? "8080", service);
        }

        [Fact]
        public void QUAMELIOExceptionComesBackAsSoapFault()
        {
            // 002's SOAP proxy, as a client of the hosted service; a group can't go under New Computers (-7)
            global::GroupManagementService proxy = new global::GroupManagementService();
            proxy.Url = Url("Group");
            SoapException fault = Assert.Throws<SoapException>(() => proxy.CreateGroup("Fault test", -7));
            // The error is reported as a server fault, not a client fault.
            Assert.Equal(SoapException.ServerFaultCode, fault.Code);
            Assert.Contains("new computers", fault.Message);
        }

        [Fact]
        public void WithSecurityOnOnlyAKnownUserAndPasswordPass()
        {
            global::GroupManagementService proxy = new global::GroupManagementService();
            proxy.Url = Url("Group");
            Brareza.DSSDK.Group admin = new Brareza.DSSDK.Group();
            // Security is switched on in this process, and the hosted service then checks the
            // header on each call.
            Assert.True(admin.EnableSecurity());
            try
            {
                proxy.DSCredentialsHeaderValue = new global::DSCredentialsHeader { Username = "Administrator", Password = "wrong" };
                Assert.Contains("Invalid credentials", Assert.Throws<SoapException>(() => proxy.GetGroupID("New Computers")).Message);
                // The header object stays on the proxy, so changing its password affects the next
                // call.
                proxy.DSCredentialsHeaderValue.Password = "admin";
                Assert.Equal(-7, proxy.GetGroupID("New Computers"));
            }
            finally
            {
                // The same instance authenticates before it can switch security off again.
                Assert.True(admin.Authenticate("Administrator", "admin"));
                Assert.True(admin.DisableSecurity());
            }
        }
    }
}
