/*
 * Shared constants for the configuration: inclusive bounds and defaults for the numeric settings,
 * plus names, descriptions, XML file names, program folders and executable names for the services
 * and the editor. ProcessingSettings starts its fields at these defaults and checks its setters
 * against these bounds. So changing a bound changes which values those setters accept. Every
 * member is a compile-time constant or an enum.
 */
namespace Valvovio.Mips.Xml.Config
{
	public static class Globals
	{

		public enum Clipboard
		{
			/// <summary>
			/// Sole member of this enum, a negative value.
			/// </summary>
			NONE = -10
		}

		//
		// MIN and MAX VALUES - inclusive of:
		//
		public const int MIN_ARCHIVE_DAYS = 1;
		/// <summary>
		/// ProcessingSettings.ProcessDelaySeconds accepts 20 through 300, so 20 and 300 are stored
		/// and 19 is ignored.
		/// </summary>
		public const int MIN_PROCESSDELAY_SECONDS = 20;
		/// <summary>
		/// Zero is allowed for both quarantine parts, so either hours or minutes may be left at 0.
		/// </summary>
		public const int MIN_QUARANTINE_HOURS = 0;
		public const int MIN_QUARANTINE_MINUTES = 0;

		public const int MAX_ARCHIVE_DAYS = 365;
		public const int MAX_PROCESSDELAY_SECONDS = 300;
		public const int MAX_QUARANTINE_HOURS = 24;
		/// <summary>
		/// 1440 is 24 × 60, so the minutes value alone can cover the same span as the 24-hour
		/// maximum.
		/// </summary>
		public const int MAX_QUARANTINE_MINUTES = 1440;
		public const int MAX_FTPINTERVAL_MINUTES = 300;
		public const int MIN_FTPINTERVAL_MINUTES = 2;
		public const int MIN_SENDMODE = -1;
		public const int DEFAULT_SENDMODE = 0;
		public const int MAX_SENDMODE = 3;
		/// <summary>
		/// 65535 is the highest TCP port number, and 21 is the standard FTP control port.
		/// </summary>
		public const int MIN_FTP_PORT = 1;
		public const int MAX_FTP_PORT = 65535;
		public const int DEFAULT_FTP_PORT = 21;

		//
		// DEFAULTS
		//
		public const int DEFAULT_ARCHIVE_DAYS = 30;
		/// <summary>
		/// Every default lies inside its bounds, e.g. 30 archive days within 1..365 and 60 FTP
		/// minutes within 2..300.
		/// </summary>
		public const int DEFAULT_QUARANTINETIME_HOURS = 1;
		public const int DEFAULT_QUARANTINETIME_MINUTES = 1;
		public const int DEFAULT_PROCESSDELAY_SECONDS = 30;
		public const int DEFAULT_FTPINTERVAL_MINUTES = 60;



		//
		// SERVICE NAMES
		//
		public const string MIPS_SERVICE_NAME = "MIPS";
		public const string MIPS_SERVICE_DISPLAY_NAME = "Valvovio Invoice Processing Service";
		public const string MIPS_SERVICE_DESCRIPTION = "Post PDF and XML invoices to Valvovio";
		public const string MIPS_SERVICE_FILENAME = "mips.xml";

		/// <summary>
		/// The second MIPS service gets only a name and display name here; no description or file
		/// name constant is defined for it.
		/// </summary>
		public const string MIPS_SERVICE_NAME_II = "MIPS2";
		public const string MIPS_SERVICE_DISPLAY_NAME_II = "Valvovio Invoice Processing Service 2";

		public const string EXPORT_SERVICE_NAME = "ValvovioFtpExport";
		public const string EXPORT_SERVICE_DISPLAY_NAME = "Valvovio FTP Export";
		public const string EXPORT_SERVICE_DESCRIPTION = "Uploads files to FTP Server";
		public const string EXPORT_SERVICE_FILENAME = "ftpexport.xml";

		public const string IMPORT_SERVICE_NAME = "ValvovioFtpImport";
		public const string IMPORT_SERVICE_DISPLAY_NAME = "Valvovio FTP Import";
		public const string IMPORT_SERVICE_DESCRIPTION = "Downloads files from FTP Server";
		public const string IMPORT_SERVICE_FILENAME = "ftpimport.xml";

		public const string FILECOLLECTOR_SERVICE_NAME = "ValvovioFileCollector";
		public const string FILECOLLECTOR_SERVICE_DISPLAY_NAME = "Valvovio File Collector";
		public const string FILECOLLECTOR_SERVICE_DESCRIPTION = "Collects files between servers";
		public const string FILECOLLECTOR_SERVICE_FILENAME = "filecollector.xml";

		public const int SERVICENAME_COUNT = 5;

		//
		// GENERAL
		//
		public const string MANUFACTURER = "Valvovio";
		public const string LOGS_FOLDER_NAME = "logs";

		//
		// LOG FILE
		//
		public const string LOGS_FILENAME = "mips.log";

		//
		// PROGRAM FOLDERS
		//
		public const string PROGRAMFOLDER_MIPS = "Invoice Processing Service";
		public const string PROGRAMFOLDER_MIPS_II = "Invoice Processing Service 2";
		public const string PROGRAMFOLDER_EDITOR = "Mips Xml Editor";
		public const string PROGRAMFOLDER_FILE_COLLECTOR = "File Collector Service";
		public const string PROGRAMFOLDER_FTP_EXPORT = "FTP Export Service";
		public const string PROGRAMFOLDER_FTP_IMPORT = "FTP Import Service";

		//
		// EXE NAMES
		//
		public const string EXE_NAME_MIPS = "MIPS.exe";
		public const string EXE_NAME_MIPS_II = "MIPS2.exe";
		public const string EXE_NAME_EDITOR = "MipsXmlEditor.exe";
		public const string EXE_NAME_FILE_COLLECTOR = "ValvovioFileCollector.exe";
		public const string EXE_NAME_FTP_EXPORT = "ValvovioFTPExport.exe";
		public const string EXE_NAME_FTP_IMPORT = "ValvovioFTPImport.exe";


		/// <summary>
		/// Members are the service name constants upper-cased (ValvovioFtpExport becomes
		/// VALVOVIOFTPEXPORT). EDITOR has a program folder and exe name but no service name.
		/// </summary>
		public enum ServiceName 
		{ 
			MIPS, 
			MIPS2, 
			VALVOVIOFTPEXPORT, 
			VALVOVIOFTPIMPORT, 
			VALVOVIOFILECOLLECTOR, 
			EDITOR 
		}
	}
}
