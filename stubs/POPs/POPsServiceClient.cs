// Stand-in for POPsServiceClient (the SignalR client through which the hub sends commands to
// this machine). No network traffic: Connect completes at once and no command ever arrives.
using System;
using System.Threading.Tasks;

namespace POPsServiceClient
{
    public enum SenderType
    {
        Server,
        Client
    }

    public interface ICommandReceiver
    {
        object CommandReceived(string commandName, object[] commandData, string commandTag, SenderType senderType, string senderConnectionAddress, out Exception exception);
    }

    public class SignalRManager : IDisposable
    {
        public SignalRManager(string host, int port, string path, string username, int timeoutSeconds, ICommandReceiver receiver)
        {
        }

        public bool ReconnectAlways { get; set; }

        public void SetAuthKey(string authKey)
        {
        }

        public Task Connect()
        {
            return Task.CompletedTask;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
