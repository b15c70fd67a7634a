/*
 * Holds the processing timing settings (delay, quarantine hours and minutes, archive days, FTP
 * interval), each starting at its Globals default. Every setter stores a value only inside the
 * matching Globals min/max range and otherwise silently keeps the current value. The five-argument
 * constructor assigns through those setters, so a bad argument leaves that field at its default.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Valvovio.Mips.Xml.Config.Settings
{
	public enum SerializedFormat
	{
		Binary,
		Document
	}

	[Serializable]
	public class ProcessingSettings
	{
		#region MEMBERS
		private int _quarantineTimeHours = Globals.DEFAULT_QUARANTINETIME_HOURS;
		private int _quarantineTimeMinutes = Globals.DEFAULT_QUARANTINETIME_MINUTES;
		private int _processdelaySeconds = Globals.DEFAULT_PROCESSDELAY_SECONDS;
		private int _archivingDays = Globals.DEFAULT_ARCHIVE_DAYS;
		private int _ftpintervalminutes = Globals.DEFAULT_FTPINTERVAL_MINUTES;
		#endregion

		#region PROPERTIES

		public int FtpIntervalMinutes
		{
			get { return _ftpintervalminutes; }
			set
			{
				// Example: 1 is below MIN_FTPINTERVAL_MINUTES (2), so the field keeps its value,
				// 60 by default, and nothing is thrown.
				if (value >= Globals.MIN_FTPINTERVAL_MINUTES && value <= Globals.MAX_FTPINTERVAL_MINUTES)
				{
					_ftpintervalminutes = value;
				}
			}
		}

		public int QuarantineTimeHours
		{
			get	{return _quarantineTimeHours;	}
			set
			{
				if (value >= Globals.MIN_QUARANTINE_HOURS && value <= Globals.MAX_QUARANTINE_HOURS)
				{
					_quarantineTimeHours = value;
				}
			}
		}

		public int QuarantineTimeMinutes
		{
			get	{return _quarantineTimeMinutes;	}
			set
			{
				// Minutes are checked only against their own 0..1440 range, independently of the
				// hours value.
				if (value >= Globals.MIN_QUARANTINE_MINUTES && value <= Globals.MAX_QUARANTINE_MINUTES)
				{
					_quarantineTimeMinutes = value;
				}
			}
		}

		public int ProcessDelaySeconds
		{
			get	{return _processdelaySeconds;}
			set
			{

				if (value >= Globals.MIN_PROCESSDELAY_SECONDS && value <= Globals.MAX_PROCESSDELAY_SECONDS)
				{
					_processdelaySeconds = value;
				}
			}
		}

		public int ArchivingDays
		{
			get	{ return _archivingDays; }
			set
			{
				if (value >= Globals.MIN_ARCHIVE_DAYS && value <= Globals.MAX_ARCHIVE_DAYS)
				{
					_archivingDays = value;
				}
			}
		}
		#endregion


		#region METHODS

		/// <summary>
		/// Keeps the type constructible by serializers that need a parameterless constructor, such
		/// as XmlSerializer; all fields keep their defaults.
		/// </summary>
		public ProcessingSettings()
		{
		}

		public ProcessingSettings(int delayseconds, int quarantinehours, int quarantineminutes, int archivedays, int ftpintervalminutes)
		{
			this.ProcessDelaySeconds = delayseconds;
			this.QuarantineTimeHours = quarantinehours;
			this.QuarantineTimeMinutes = quarantineminutes;
			this.ArchivingDays = archivedays;
			this.FtpIntervalMinutes = ftpintervalminutes;
		}

		public override string ToString()
		{
			// Reads the fields directly, and the text starts with a space, e.g. " Quarantine(h):1
			// Quarantine(m):1 Delay(s):30 Archive(days):30 FtpInterval(min):60" for defaults.
			return " Quarantine(h):" + this._quarantineTimeHours +
				" Quarantine(m):" + this._quarantineTimeMinutes +
				" Delay(s):" + this._processdelaySeconds +
				" Archive(days):" + this._archivingDays +
				" FtpInterval(min):" + this._ftpintervalminutes;
		}
		#endregion
	}

}
