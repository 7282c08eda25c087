// Stand-in for the Windows service control manager, which these machines lack (Mono's
// ServiceController throws NotImplementedException for Refresh and Status on Linux). It is
// compiled into LcdSecureIt.exe, where Program's ServiceController binds to it. A service run
// by mono-service is Running when mono-service's lock file names a live process and the service's
// remoting port takes a connection (OnStart ends by opening it), StartPending while the process
// lives and the port is closed, and Stopped otherwise.
using System.IO;
using System.Net.Sockets;
using System.ServiceProcess;

namespace LcdSecureIt
{
    public class ServiceController
    {
        string m_LockFile;

        public ServiceController(string name)
        {
            m_LockFile = "/tmp/" + name + ".exe.lock";
            Refresh();
        }

        public ServiceControllerStatus Status { get; private set; }

        public void Refresh()
        {
            string pid = File.Exists(m_LockFile) ? File.ReadAllText(m_LockFile).Trim() : "";
            if (pid == "" || !Directory.Exists("/proc/" + pid))
            {
                Status = ServiceControllerStatus.Stopped;
                return;
            }
            try
            {
                using (TcpClient client = new TcpClient("localhost", LcdSecureItService.LcdSecureItService.RemotingPort))
                    Status = ServiceControllerStatus.Running;
            }
            catch (SocketException)
            {
                Status = ServiceControllerStatus.StartPending;
            }
        }
    }
}
