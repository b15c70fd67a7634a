/*
 * Wraps the Windows ServiceController for one service and adds its ServiceName enum value, a
 * display name, a version and the path of its executable. MakeStart and MakeStop block the calling
 * thread. While a start or stop is pending they poll the status once a second, raise Changed after
 * each poll, and raise it once more at the end. DataLayer builds one instance per installed
 * service and attaches its own handler to Changed.
 */
using static Valvovio.Mips.Xml.Config.Globals;
using System;
using System.IO;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Threading;

namespace Valvovio.Mips.Xml.Editor.Lib.Controller
{
    /// <summary>
    /// Every caller linking to this class must hold full trust; DataLayer and GlobalsUtility carry
    /// the same demand.
    /// </summary>
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    public class MipsServiceController: ServiceController
    {
        /// <summary>
        /// Handlers run on the thread that called MakeStart or MakeStop, so they run inside that
        /// blocking wait.
        /// </summary>
        public event MipsCtrlChangedEventHandler Changed;

        public ServiceName MipsEnumServiceName
        {
            get;
            private set;
        }

        public Version MipsServiceVersionNumber
        {
            get;
            set;
        }

        public string MipsFormattedName
        {
            get;
            private set;
        }

        public string ServiceStatus
        {
            // Reports the cached base Status, which only changes after Refresh; this class calls
            // Refresh only inside MakeStart and MakeStop.
            get { return this.Status.ToString(); }
        }


        private string imagePath = string.Empty;
        MipsServiceController()
        {
        }

        /// <summary>
        /// GetEnumServiceName throws for an empty or unknown name; the version and formatted name
        /// stay unset with this constructor.
        /// </summary>
        public MipsServiceController(string servicename)
        {
            this.ServiceName = servicename;
            this.MipsEnumServiceName = GlobalsUtility.GetEnumServiceName(servicename);
        }

        public MipsServiceController(ServiceName servicename, string formattedName, Version version, string installpath)
        {
            this.ServiceName = servicename.ToString();
            this.MipsEnumServiceName = servicename;
            this.MipsFormattedName = formattedName;
            this.MipsServiceVersionNumber = version;
            this.imagePath = installpath;
        }

        public string MipsServiceExeInstallpath
        {
            get
            {
                // An empty result is not cached, so ServicesUtility is asked again on the next
                // read.
                if (string.IsNullOrEmpty(imagePath))
                {
                    imagePath = ServicesUtility.getServiceExeInstallPath(MipsEnumServiceName);
                }

                return imagePath;
            }
        }

        public string MipsServiceExeInstallFolder
        {
            get
            {
                return Path.GetDirectoryName(MipsServiceExeInstallpath);
            }
        }



        /// <summary>
        /// Checks from the service status whether the service is running
        /// </summary>
        public bool IsRunning()
        {
            switch (Status)
            {

                case ServiceControllerStatus.Running:
                    return true;

                // Pending states count as not running, so the extra StartPending test in MakeStart
                // is what keeps a second Start from being issued while one is pending.
                case ServiceControllerStatus.StartPending:
                    return false;

                case ServiceControllerStatus.StopPending:
                    return false;

                case ServiceControllerStatus.Stopped:
                    return false;

                // paused, or a pause or continue pending: the service runs and can be stopped, not started
                default:
                    return true;

            }
        }

        #region Start

        public void MakeStart()
        {
            if (!IsRunning() && this.Status != ServiceControllerStatus.StartPending)
            {
                // Start the service.
                this.Start();
                // ServiceController caches Status, so without this Refresh the loop below would
                // test the value from before Start.
                this.Refresh();

                while (this.Status == ServiceControllerStatus.StartPending)
                {
                    Thread.Sleep(1000);
                    this.Refresh();

                    OnChanged(new System.EventArgs());
                }

                OnChanged(new System.EventArgs());
            }
        }

        public void MakeStop()
        {
            // Paused services and services with a pause or continue pending also count as running
            // here, so they are stopped too.
            if (IsRunning())
            {
                // Stop the service.
                this.Stop();
                this.Refresh();

                while (this.Status == ServiceControllerStatus.StopPending)
                {
                    Thread.Sleep(1000);
                    this.Refresh();

                    OnChanged(new System.EventArgs());
                }

                OnChanged(new System.EventArgs());
            }
        }




        #endregion //Start

        private void OnChanged(EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }

    }
}
