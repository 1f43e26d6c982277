/*
 * Hosts MyImpl as a WCF service, then lists each listening endpoint address with the types of its
 * binding elements. It waits for console input before Main returns.
 */
using System;

using System.ServiceModel;



namespace Service {

    class Service {

        static void Main(string[] args) {

            Console.Title = "Service";



            // With no base addresses, endpoint addresses come from the application configuration.
            ServiceHost host = new ServiceHost(typeof(MyImpl), new Uri[] { });
            host.Open();


            Console.WriteLine("Endpoint Listeners:");

            Console.WriteLine("----------------");



            // For each listener provided by the service we display the listener and its bindings:

            foreach (var k in host.ChannelDispatchers) {

                // The cast exposes the Endpoints collection, which the base type of
                // ChannelDispatchers items lacks.
                var dispatcher = (System.ServiceModel.Dispatcher.ChannelDispatcher)k;

                foreach (var endpointDispatcher in dispatcher.Endpoints) {

                    Console.WriteLine(endpointDispatcher.EndpointAddress.Uri.AbsoluteUri);



                    // Saves the current color so it can be restored after the binding lines are
                    // written.
                    var c = Console.ForegroundColor;

                    Console.ForegroundColor = ConsoleColor.DarkYellow;

                    // If no described endpoint matches this address, no binding elements are
                    // printed for it.
                    var ep = host.Description.Endpoints.Find(endpointDispatcher.EndpointAddress.Uri);

                    if (ep != null) {

                        foreach (var bl in ep.Binding.CreateBindingElements()) {

                            Console.WriteLine("\t" + bl.GetType().ToString());

                        }

                    }

                    Console.ForegroundColor = c;

                    Console.WriteLine();

                }

            }
            Console.WriteLine("Press any key to exit");
            Console.ReadLine();

        }

    }
}
