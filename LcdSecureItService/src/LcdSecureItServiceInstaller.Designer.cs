using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Security.Principal;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Reflection;

namespace LcdSecureItService
{
	[RunInstaller(true)]
	public class LcdSecureItServiceInstaller : Installer
	{
		public LcdSecureItServiceInstaller()
		{
            // The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			
            // Remove named service event logs and overwrite with single event log
            EventLogInstaller foundLogInstaller = null;

            foreach (Installer installer in serviceInstaller1.Installers)
            {
                if (installer is EventLogInstaller)
                {
                    foundLogInstaller = (EventLogInstaller)installer;
                    break;
                }
            }

            if (foundLogInstaller != null) serviceInstaller1.Installers.Remove(foundLogInstaller);

            // Create event log source for LcdSecureItService will create for MessageList with (RMS-LcdSecureIt/LcdSecureIt)
            EventLogInstaller LogInstaller = new EventLogInstaller();
            LogInstaller.Source = "LcdSecureIt";
            LogInstaller.Log = "RMS-LcdSecureIt";

            // Try to delete the event log source
            try
            {
                if (EventLog.SourceExists(LogInstaller.Source))
                {
                    EventLog.DeleteEventSource(LogInstaller.Source);
                    EventLog.Delete(LogInstaller.Log);
                }
            }
            catch (Exception)
            {
            }

            Installers.Add(LogInstaller);
		}

        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            try
            {
                // Set up the event log to be large enough to capture 30 90-day event messages
                EventLog slog = new EventLog("RMS-LcdSecureIt", ".", "LcdSecureIt");

                slog.MaximumKilobytes = 1024;
                slog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 7);
                slog.Close();

                // Let installer know what features are installed - set as default dialog values
                LcdSecureItSettings settings = LcdSecureItSettings.Load();
                ConfigurationInstallerPrompt configPrompt = new ConfigurationInstallerPrompt(settings.FeatureInstalledAutoRetract, settings.FeatureInstalledHeightAdjust, settings.FeatureInstalledLocking, settings.IsNetworkManaged, settings.CabinetSerialNumber);
                configPrompt.ShowDialog();

                // Save configuration changes
                settings.FeatureInstalledAutoRetract = configPrompt.chkAutoRetract.Checked;
                settings.FeatureInstalledHeightAdjust = configPrompt.chkHeightAdjustable.Checked;
                settings.FeatureInstalledLocking = configPrompt.chkLockingInstalled.Checked;
                settings.theControlBoard.Disconnect();

                // Update password hash
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] msgbytes = System.Text.Encoding.Default.GetBytes(configPrompt.txtConfig.Text);
                byte[] hashbytes = md5.ComputeHash(msgbytes);
                settings.PowerUserPasswordHash = BitConverter.ToString(hashbytes);

                settings.Save();

                // Start the service
                System.Diagnostics.Process sc = new System.Diagnostics.Process();
                sc.StartInfo.FileName = "sc";
                sc.StartInfo.Arguments = "start lcdsecureitservice";
                sc.Start();
                sc.WaitForExit();
                sc.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void ProjectInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {

            Process install = new Process();

            // Check whether we are 64-bit
            if (Environment.Is64BitOperatingSystem)
            {
                // 64-bit DPInst
                install.StartInfo.FileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Driver\\dpinstx64.exe";
            }
            else
            {
                // 32-bit DPInst
                install.StartInfo.FileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Driver\\dpinst.exe";
            }

            try
            {
                install.Start();
                install.WaitForExit();
            }
            catch (Exception)
            {
                // Ignore install failure
            }
            install.Close();
        }

        private void ProjectInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
            Process install = new Process();

            // Stop the service
            install.StartInfo.FileName = "sc";
            install.StartInfo.Arguments = "stop lcdsecureitservice";

            try
            {
                install.Start();
                install.WaitForExit();
            }
            catch (Exception)
            {
                // Ignore uninstall failure
            }
            install.Close();
        }

        private void ProjectInstaller_AfterUninstall(object sender, InstallEventArgs e)
        {
        }

		/// <summary>
		/// Disposes resources used by the service.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// 
			// serviceInstaller1
			// 
			this.serviceInstaller1.DelayedAutoStart = true;
			this.serviceInstaller1.Description = "Medical Wall Cabinet Driver";
			this.serviceInstaller1.DisplayName = "LcdSecureItService";
			this.serviceInstaller1.ServiceName = "LcdSecureItService";
			this.serviceInstaller1.ServicesDependedOn = new string[] {
		"lanmanworkstation",
		"eventlog",
		"rpcss",
		"cryptsvc",
		"plugplay",
		"eventsystem"};
			this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
			this.serviceProcessInstaller1,
			this.serviceInstaller1});
			this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_AfterInstall);
			this.AfterUninstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_AfterUninstall);
			this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_BeforeInstall);
			this.BeforeUninstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_BeforeUninstall);
		}
		
		#region Service specific code
		IContainer components;
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
		private System.ServiceProcess.ServiceInstaller serviceInstaller1;
		#endregion
	}
}
