using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Quavenor.Common;
using Quavenor.Services.DAL.Repository;
using Quavenor.Services.WSCloud;
using Xunit;

namespace Quavenor.Tests
{
    public class CloudTests
    {
        /// <summary>The two operations of branch registration, on the SOAP actions and messages of GroupService5_4_0Soap.</summary>
        [ServiceContract(Namespace = "http://tempuri.org/")]
        public interface IRegistration
        {
            [OperationContract(Action = "http://tempuri.org/RegistBranch", ReplyAction = "*")]
            [XmlSerializerFormat(SupportFaults = true)]
            RegistBranchResponse RegistBranch(RegistBranchRequest request);

            [OperationContract(Action = "http://tempuri.org/GetBranchInfo", ReplyAction = "*")]
            [XmlSerializerFormat(SupportFaults = true)]
            GetBranchInfoResponse GetBranchInfo(GetBranchInfoRequest request);
        }

        /// <summary>Key "K-1" registers branch 7; its GUID is given only to a token that carries branch 7.</summary>
        public class HeadOffice : IRegistration
        {
            public RegistBranchResponse RegistBranch(RegistBranchRequest request)
            {
                return new RegistBranchResponse(request.key == "K-1" ? 7 : 0, 0);
            }

            public GetBranchInfoResponse GetBranchInfo(GetBranchInfoRequest request)
            {
                // Mono's dispatcher leaves the message's header field empty, so the token is read from the SOAP headers.
                int id = OperationContext.Current.IncomingMessageHeaders.GetHeader<WebServiceToken>("WebServiceToken", "http://tempuri.org/").BranchId;
                return new GetBranchInfoResponse(id == 7 ? new SyncBranch { Id = id, BranchGUID = "guid-7" } : null, 0);
            }
        }

        [Fact]
        public void RegisterBranch_RoundTripsThroughTheSoapClient()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (ServiceHost host = new ServiceHost(typeof(HeadOffice)))
            {
                // the client appends the web service path of CloudHelper's setting to the URL it is given
                host.AddServiceEndpoint(typeof(IRegistration), new BasicHttpBinding(), url + CloudHelper.GetCurrentWebService());
                host.Open();
                CloudRepository cloud = new CloudRepository { Url = url };
                Assert.Equal("guid-7", cloud.RegisterBranch("K-1"));
                Assert.Equal(7, cloud.BranchId);
            }
        }
    }
}
