/*
 * STAND-IN for System.ServiceProcess.ServiceController: the Windows service manager is not on this
 * machine (Mono on Linux throws NotImplementedException). Only the members the editor calls are
 * here. A service is installed when its registry key HKLM\System\CurrentControlSet\Services\<name>
 * is there (with its ImagePath); its state is the "State" value beside ImagePath, which Start and
 * Stop change. Nothing is run.
 */
using System.ComponentModel;
using Microsoft.Win32;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7
	}

	public class ServiceController : Component
	{
		private const string ServicesKey = @"System\CurrentControlSet\Services";
		private ServiceControllerStatus? status;

		public ServiceController()
		{
		}

		public ServiceController(string name)
		{
			ServiceName = name;
		}

		public string ServiceName { get; set; }

		/// <summary> The state read at the first call or the last Refresh </summary>
		public ServiceControllerStatus Status
		{
			get
			{
				if (status == null)
				{
					using (RegistryKey key = OpenKey(false))
					{
						object state = key.GetValue("State");
						status = state == null ? ServiceControllerStatus.Stopped : (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), state.ToString());
					}
				}
				return status.Value;
			}
		}

		public static ServiceController[] GetServices()
		{
			using (RegistryKey services = Registry.LocalMachine.CreateSubKey(ServicesKey))
			{
				string[] names = services.GetSubKeyNames();
				ServiceController[] controllers = new ServiceController[names.Length];
				for (int i = 0; i < names.Length; i++)
				{
					controllers[i] = new ServiceController(names[i]);
				}
				return controllers;
			}
		}

		public void Start()
		{
			SetState(ServiceControllerStatus.Running);
		}

		public void Stop()
		{
			SetState(ServiceControllerStatus.Stopped);
		}

		public void Refresh()
		{
			status = null;
		}

		private void SetState(ServiceControllerStatus state)
		{
			using (RegistryKey key = OpenKey(true))
			{
				key.SetValue("State", state.ToString());
			}
		}

		private RegistryKey OpenKey(bool writable)
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + ServiceName, writable);
			if (key == null)
			{
				throw new InvalidOperationException("Service " + ServiceName + " was not found on this computer.");
			}
			return key;
		}
	}
}
