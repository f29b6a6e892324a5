using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using PredictionService;
using PredictionVisualizer.EncogPredictionService;
using Xunit;

namespace PredictionVisualizer.Tests
{
    public class FetchTest
    {
        [Fact]
        public void FetchDeliversWhatTheServiceComputed()
        {
            // Port 0 makes the system choose a free port, which is read and then released for the
            // service host to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Uri address = new Uri("http://localhost:" + port + "/PredictionService/");

            using (ServiceHost host = Program.Open(address))
            {
                // Built with binding and address: under Mono the client's config lookup fails.
                PredictionServiceClient client = new PredictionServiceClient(new BasicHttpBinding(), new EndpointAddress(address));
                DateTime now = DateTime.Now;

                // Both calls get the same now, so any mismatch comes from the trip through the
                // service, such as a value not surviving serialization.
                SygnalPrimitive res = client.MGM_Daily_Options_BasicPrediction_V2_Cached_SD(now);
                SygnalPrimitive expected = new PredictionServiceStandIn().MGM_Daily_Options_BasicPrediction_V2_Cached_SD(now);
                client.Close();

                Assert.Equal(expected.SygnalValue, res.SygnalValue);
                Assert.Equal(expected.TriggerPrice.LastPrice, res.TriggerPrice.LastPrice);
                Assert.Equal(expected.TriggerPrice.Time, res.TriggerPrice.Time);
            }
        }
    }
}
