// Stand-in for the prediction server: hosts PredictionServiceStandIn where the program looks for
// the real one.
using System;
using System.ServiceModel;
using PredictionVisualizer.EncogPredictionService;

namespace PredictionService
{
    public class Program
    {
        /// <summary>
        /// The client endpoint's address in src/App.config.
        /// </summary>
        public const string ADDRESS = "http://localhost:8733/Design_Time_Addresses/PredictionService/";

        /// <summary>
        /// The endpoint is added in code: Mono's WCF can't resolve a contract named in config when
        /// the contract's assembly holds WPF types.
        /// </summary>
        public static ServiceHost Open(Uri address)
        {
            ServiceHost host = new ServiceHost(typeof(PredictionServiceStandIn), address);
            host.AddServiceEndpoint(typeof(IPredictionService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static void Main()
        {
            using (ServiceHost host = Open(new Uri(ADDRESS)))
            {
                Console.WriteLine("Prediction service stand-in listening on " + ADDRESS);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
