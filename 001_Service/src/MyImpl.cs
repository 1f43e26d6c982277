/*
 * Defines a WCF service contract whose messages must be signed, the message and data contracts it
 * exchanges, and an implementation of it. GetTime prints the caller's identity name and
 * authentication type from the current operation's security context, then returns a response that
 * wraps a fixed greeting. DoSomething returns a fixed string.
 */
using System;

using System.ServiceModel;



namespace Service {
    [ServiceContract(Namespace = "http://test.com/play", ProtectionLevel = System.Net.Security.ProtectionLevel.Sign)]
    interface ISer {
        [OperationContract]
        getTimeResponse GetTime(GetTimeRequest IncomingMessage);

        [OperationContract]
        string DoSomething(string wow);
    }



    /// <summary>
    /// IsWrapped places FirstName and LastName inside a single wrapper element in the message body.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class GetTimeRequest {

        [MessageBodyMember]
        public string FirstName;

        [MessageBodyMember]
        public string LastName;

    }

    [MessageContract()]
    public class getTimeResponse {

        [MessageBodyMember]
        public ReturnData getTimeResult;

    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReturnData {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Greeting;

    }





    class MyImpl : ISer {
        public getTimeResponse GetTime(GetTimeRequest IncomingMessage) {
            // OperationContext.Current is only available while a service operation is running.
            ServiceSecurityContext security = OperationContext.Current.ServiceSecurityContext;
            // Prints the identity name and authentication type on separate lines; the request's
            // FirstName and LastName are not read.
            Console.WriteLine(security.PrimaryIdentity.Name + System.Environment.NewLine + security.PrimaryIdentity.AuthenticationType);
            getTimeResponse response = new getTimeResponse();
            response.getTimeResult = new ReturnData();
            response.getTimeResult.Greeting = "hi";
            return response;
        }

        public string DoSomething(string wow) {
            return "yo";
        }
    }
}
