/*
 * Each level is one bit, so several levels combine with |.
 */
using System;

namespace Valvovio.Diagnostics
{
	[Flags]
	public enum LogLevels
	{
		None = 0,
		Info = 1,
		Warning = 2,
		Error = 4,
		Fatal = 8
	}
}
