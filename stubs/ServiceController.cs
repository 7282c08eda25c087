// Stand-in for the Windows service control manager, which these machines lack (Mono's
// ServiceController throws NotImplementedException for Refresh and Status on Linux). It is
// compiled into LcdSecureIt.exe, where Program's ServiceController binds to it. A service run
// by mono-service is Running while mono-service's lock file names a live process.
using System.IO;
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
            Status = pid != "" && Directory.Exists("/proc/" + pid) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
        }
    }
}
