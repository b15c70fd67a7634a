using System;

namespace Valvovio
{
	/// <summary> Facts of this machine </summary>
	public static class Computer
	{
		public static string Name
		{
			get { return Environment.MachineName; }
		}

		public static string OSFullName
		{
			get { return Environment.OSVersion.VersionString; }
		}
	}
}
