// Stand-in for POPsServiceClient (the SignalR client through which the hub sends commands to
// this machine). No network traffic: Connect completes at once and the receiver is kept so a
// caller (or a test) can deliver a command as the hub would, through Receiver.CommandReceived.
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
            Host = host;
            Port = port;
            Path = path;
            Username = username;
            TimeoutSeconds = timeoutSeconds;
            Receiver = receiver;
        }

        public string Host { get; }
        public int Port { get; }
        public string Path { get; }
        public string Username { get; }
        public int TimeoutSeconds { get; }
        public ICommandReceiver Receiver { get; private set; }
        public string AuthKey { get; private set; }
        public bool ReconnectAlways { get; set; }
        public bool IsConnected { get; private set; }

        public void SetAuthKey(string authKey)
        {
            AuthKey = authKey;
        }

        public Task Connect()
        {
            if (Receiver == null)
            {
                throw new ObjectDisposedException(nameof(SignalRManager));
            }
            IsConnected = true;
            return Task.CompletedTask;
        }

        public void Close()
        {
            IsConnected = false;
        }

        public void Dispose()
        {
            Close();
            Receiver = null;
        }
    }
}
