/*
 * Holds a whole configuration, made of processing, e-mail and validator settings plus five ordered
 * lists of transfer definitions, and persists it as XML through ObjectXMLSerializer<MipsXml>. Load
 * reads a file, remembers its path and decrypts the stored FTP passwords of exports and imports.
 * SaveAs and Save stamp version, name and time, renumber each list's Ids from 1, encrypt any plain
 * FTP passwords in place and write the object. Because encryption changes the live objects,
 * passwords stay encrypted in memory after a save, with IsSecured true, until the file is loaded
 * again. The copy, cut-insert and Add methods edit the lists between loads and saves.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using Valvovio.Diagnostics;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Config.Settings;

namespace Valvovio.Mips.Xml.Config
{
	/// <summary>
	/// Serialized as the root element MipsXml with no namespace; the child elements are written in
	/// their Order values 1 to 8, settings first and transfer lists after, while Saved, Version,
	/// Name and Created become attributes of the root.
	/// </summary>
	[XmlRoot("MipsXml", Namespace = "", IsNullable = false)]
	public class MipsXml
	{
		#region Private fields

		/// <summary>
		/// Starts null, unlike the other settings objects, and Reset sets it back to null, so
		/// EmailSettings can be null and GetEmailLogger copes by returning null.
		/// </summary>
		private EmailSettings emailSettings;
		
		/// <summary>
		/// Each element is written as an item element named after its declared type, here
		/// FinvoiceXml; the list order is the order on disk and the order in which indices assigns
		/// Ids.
		/// </summary>
		[XmlArray("Finvoices", Order = 4)]
		[XmlArrayItem("FinvoiceXml", typeof(FinvoiceXmlTransfer))]
		public ArrayList Finvoices = new ArrayList();

		[XmlArray("Scanned", Order = 5)]
		[XmlArrayItem("ScannedPdf", typeof(ScannedPdfTransfer))]
		public ArrayList Scanned = new ArrayList();
		
		[XmlArray("FtpExports", Order = 6)]
		[XmlArrayItem("FtpExport", typeof(FtpExportTransfer))]
		public ArrayList Exports = new ArrayList();
		
		[XmlArray("FtpImports", Order = 7)]
		[XmlArrayItem("FtpImport", typeof(FtpImportTransfer))]
		public ArrayList Imports = new ArrayList();
		
		[XmlArray("FileCollectors", Order = 8)]
		[XmlArrayItem("FileCollector", typeof(FileCollectorTransfer))]
		public ArrayList FileCollectors = new ArrayList();

		/// <summary>
		/// Validator and processing settings start as new objects, so they are not null right after
		/// construction.
		/// </summary>
		private ValidatorSettings validatorSettings = new ValidatorSettings();
		private ProcessingSettings prosessingSettings = new ProcessingSettings();
		private DateTime saved;
		/// <summary>
		/// Version and name come from the executing assembly at construction; after deserialization
		/// the attribute values from the file replace them, and every save overwrites them again.
		/// </summary>
		private string version = Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
		private string name = Assembly.GetExecutingAssembly().GetName().ToString();
		private DateTime created = DateTime.Now;
		/// <summary>
		/// Empty until Load or SaveAs sets it; the Filename property is XmlIgnore, so the path is
		/// never written into the file.
		/// </summary>
		private string filename = String.Empty;
		#endregion

		public MipsXml()
		{
		}

		#region Methods

		/// <summary>
		/// Returns the object to an empty configuration with a new creation time and no file path,
		/// so a following Save has no path until SaveAs is called; validator settings, saved time,
		/// version and name keep their values.
		/// </summary>
		[DebuggerStepThrough]
		public void Reset()
		{
			created = DateTime.Now;
			filename = String.Empty;
			Finvoices.Clear();
			Scanned.Clear();
			Exports.Clear();
			Imports.Clear();
			FileCollectors.Clear();
			emailSettings = null;
			prosessingSettings = new ProcessingSettings();
		}
		
		/// <summary>
		/// Returns null without an exception when the file does not exist, so callers must check
		/// the result. Otherwise the deserialized object gets the file path and has its secured FTP
		/// passwords decrypted before it is returned, and any failure is rethrown to the caller.
		/// </summary>
		[DebuggerStepThrough]
		public static MipsXml Load(string file)
		{
			MipsXml mips = null;
			try
			{
				if(File.Exists(file))
				{
					mips = ObjectXMLSerializer<MipsXml>.Load(file);
					mips.filename = file;
					prepareForLoading(mips);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return mips;
		}
		
		/// <summary>
		/// Inserts a new object holding the source's values at toindex, before the item now there,
		/// so the source shifts one place when toindex is not above fromindex; copying index 2 to 0
		/// leaves the source at 3. The copy's Id is not set here, and the next save renumbers the
		/// list. Indices outside the list make ArrayList throw ArgumentOutOfRangeException, and a
		/// source of another type makes the call do nothing.
		/// </summary>
		public void CopyAsNewFinvoice(int fromindex, int toindex)
		{
			FinvoiceXmlTransfer from = Finvoices[fromindex] as FinvoiceXmlTransfer;
			if(from != null)
			{
				FinvoiceXmlTransfer to = new FinvoiceXmlTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.FinvoiceIdentifier = from.FinvoiceIdentifier;
				to.ServerUrl = from.ServerUrl;
				to.Title = from.Title;
				Finvoices.Insert(toindex,to);
			}
		}

		/// <summary>
		/// Same pattern as CopyAsNewFinvoice, also carrying over GuidString and DistrictInfo.
		/// </summary>
		public void CopyAsNewScanned(int fromindex, int toindex)
		{
			ScannedPdfTransfer from = Scanned[fromindex] as ScannedPdfTransfer;
			if(from != null)
			{
				ScannedPdfTransfer to = new ScannedPdfTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.DistrictInfo = from.DistrictInfo;
				to.ServerUrl = from.ServerUrl;
				to.Title = from.Title;
				to.GuidString = from.GuidString;
				Scanned.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same pattern as CopyAsNewFinvoice; FtpPassword is copied together with IsSecured, so the
		/// copy holds the password in the same encrypted or plain form as the source, and
		/// prepareForSaving treats both alike.
		/// </summary>
		public void CopyAsNewExport(int fromindex, int toindex)
		{
			FtpExportTransfer from = Exports[fromindex] as FtpExportTransfer;
			if(from != null)
			{
				FtpExportTransfer to = new FtpExportTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.AttachmentsDirectory = from.AttachmentsDirectory;
				to.CompanyCode = from.CompanyCode;
				to.Title = from.Title;
				to.FileExtension = from.FileExtension;
				to.FtpPassword = from.FtpPassword;
				to.FtpPort = from.FtpPort;
				to.FtpServer = from.FtpServer;
				to.FtpUser = from.FtpUser;
				to.IsSecured = from.IsSecured;
				to.RemoteDirectory = from.RemoteDirectory;
				to.RemoteFileExtension = from.RemoteFileExtension;
				to.SendMode = from.SendMode;
				to.ServiceIdentifier = from.ServiceIdentifier;
				to.UseBinaryMode = from.UseBinaryMode;
				to.UseTimestamp = from.UseTimestamp;
				to.Zipped = from.Zipped;
				Exports.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same pattern as CopyAsNewExport, with the import folder and extension fields.
		/// </summary>
		public void CopyAsNewImport(int fromindex, int toindex)
		{
			FtpImportTransfer from = Imports[fromindex] as FtpImportTransfer;
			if(from != null)
			{
				FtpImportTransfer to = new FtpImportTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.FileExtPrimary = from.FileExtPrimary;
				to.FileExtSecondary = from.FileExtSecondary;
				to.Title = from.Title;
				to.FinvoiceImportFolder = from.FinvoiceImportFolder;
				to.FtpPassword = from.FtpPassword;
				to.FtpPort = from.FtpPort;
				to.FtpServer = from.FtpServer;
				to.FtpUser = from.FtpUser;
				to.IsSecured = from.IsSecured;
				to.FromFtpFolder = from.FromFtpFolder;
				to.ScannedImportFolder = from.ScannedImportFolder;
				to.UseBinaryMode = from.UseBinaryMode;
				Imports.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same pattern as CopyAsNewFinvoice for file collectors, including the mapping and
		/// credential fields.
		/// </summary>
		public void CopyAsNewFileCollector(int fromindex, int toindex)
		{
			FileCollectorTransfer from = FileCollectors[fromindex] as FileCollectorTransfer;
			if(from != null)
			{
				FileCollectorTransfer to = new FileCollectorTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.Title = from.Title;
				to.AttachmentsDirectory = from.AttachmentsDirectory;
				to.DomainUser = from.DomainUser;
				to.Driveletter = from.Driveletter;
				to.FileExtension = from.FileExtension;
				to.LogDirectory = from.LogDirectory;
				to.Password = from.Password;
				to.SendMode = from.SendMode;
				to.TargetFolder = from.TargetFolder;
				to.UseMapping = from.UseMapping;
				FileCollectors.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Moves an item by replacing it with a fresh object. The source is removed first, so
		/// toindex counts positions in the shortened list: with three items, moving 0 to 2 removes
		/// the first and inserts at 2, the end. A toindex of 3 would throw
		/// ArgumentOutOfRangeException after the removal has already happened, so the item is then
		/// gone from the list.
		/// </summary>
		public void CutInsertAsNewFinvoice(int fromindex, int toindex)
		{
			FinvoiceXmlTransfer from = Finvoices[fromindex] as FinvoiceXmlTransfer;
			if(from != null)
			{
				FinvoiceXmlTransfer to = new FinvoiceXmlTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.FinvoiceIdentifier = from.FinvoiceIdentifier;
				to.ServerUrl = from.ServerUrl;
				to.Title = from.Title;
				Finvoices.RemoveAt(fromindex);
				Finvoices.Insert(toindex,to);
			}
		}

		/// <summary>
		/// Same remove-then-insert order as CutInsertAsNewFinvoice.
		/// </summary>
		public void CutInsertAsNewScanned(int fromindex, int toindex)
		{
			ScannedPdfTransfer from = Scanned[fromindex] as ScannedPdfTransfer;
			if(from != null)
			{
				ScannedPdfTransfer to = new ScannedPdfTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.DistrictInfo = from.DistrictInfo;
				to.ServerUrl = from.ServerUrl;
				to.Title = from.Title;
				to.GuidString = from.GuidString;
				Scanned.RemoveAt(fromindex);
				Scanned.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same remove-then-insert order as CutInsertAsNewFinvoice; the password keeps its
		/// IsSecured state.
		/// </summary>
		public void CutInsertAsNewExport(int fromindex, int toindex)
		{
			FtpExportTransfer from = Exports[fromindex] as FtpExportTransfer;
			if(from != null)
			{
				FtpExportTransfer to = new FtpExportTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.AttachmentsDirectory = from.AttachmentsDirectory;
				to.CompanyCode = from.CompanyCode;
				to.Title = from.Title;
				to.FileExtension = from.FileExtension;
				to.FtpPassword = from.FtpPassword;
				to.FtpPort = from.FtpPort;
				to.FtpServer = from.FtpServer;
				to.FtpUser = from.FtpUser;
				to.IsSecured = from.IsSecured;
				to.RemoteDirectory = from.RemoteDirectory;
				to.RemoteFileExtension = from.RemoteFileExtension;
				to.SendMode = from.SendMode;
				to.ServiceIdentifier = from.ServiceIdentifier;
				to.UseBinaryMode = from.UseBinaryMode;
				to.UseTimestamp = from.UseTimestamp;
				to.Zipped = from.Zipped;
				Exports.RemoveAt(fromindex);
				Exports.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same remove-then-insert order as CutInsertAsNewFinvoice.
		/// </summary>
		public void CutInsertAsNewImport(int fromindex, int toindex)
		{
			FtpImportTransfer from = Imports[fromindex] as FtpImportTransfer;
			if(from != null)
			{
				FtpImportTransfer to = new FtpImportTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.FileExtPrimary = from.FileExtPrimary;
				to.FileExtSecondary = from.FileExtSecondary;
				to.Title = from.Title;
				to.FinvoiceImportFolder = from.FinvoiceImportFolder;
				to.FtpPassword = from.FtpPassword;
				to.FtpPort = from.FtpPort;
				to.FtpServer = from.FtpServer;
				to.FtpUser = from.FtpUser;
				to.IsSecured = from.IsSecured;
				to.FromFtpFolder = from.FromFtpFolder;
				to.ScannedImportFolder = from.ScannedImportFolder;
				to.UseBinaryMode = from.UseBinaryMode;
				Imports.RemoveAt(fromindex);
				Imports.Insert(toindex, to);
			}
		}

		/// <summary>
		/// Same remove-then-insert order as CutInsertAsNewFinvoice.
		/// </summary>
		public void CutInsertAsNewFileCollector(int fromindex, int toindex)
		{
			FileCollectorTransfer from = FileCollectors[fromindex] as FileCollectorTransfer;
			if(from != null)
			{
				FileCollectorTransfer to = new FileCollectorTransfer();
				to.Description = from.Description;
				to.Directory = from.Directory;
				to.Title = from.Title;
				to.AttachmentsDirectory = from.AttachmentsDirectory;
				to.DomainUser = from.DomainUser;
				to.Driveletter = from.Driveletter;
				to.FileExtension = from.FileExtension;
				to.LogDirectory = from.LogDirectory;
				to.Password = from.Password;
				to.SendMode = from.SendMode;
				to.TargetFolder = from.TargetFolder;
				to.UseMapping = from.UseMapping;
				FileCollectors.RemoveAt(fromindex);
				FileCollectors.Insert(toindex, to);
			}
		}
		
		/// <summary>
		/// Stamps version and name from the executing assembly and sets both Created and Saved to
		/// now, renumbers Ids, encrypts passwords and writes the file. The path is stored only
		/// after the write succeeds, so a failed SaveAs leaves Filename unchanged.
		/// </summary>
		[DebuggerStepThrough]
		public void SaveAs(string file)
		{
			try
			{
				Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
				Name = Assembly.GetExecutingAssembly().GetName().ToString();
				Created	= DateTime.Now;
				Saved = DateTime.Now;
				indices();
				prepareForSaving();
				ObjectXMLSerializer<MipsXml>.Save(this, file);
				filename = file;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Works like SaveAs, except that Created keeps its value and the path is the one
		/// remembered from Load or SaveAs. indices and prepareForSaving touch different fields, so
		/// running them in the opposite order from SaveAs has no effect.
		/// </summary>
		[DebuggerStepThrough]
		public void Save()
		{
			try
			{
				Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
				Name = Assembly.GetExecutingAssembly().GetName().ToString();
				Saved = DateTime.Now;
				prepareForSaving();
				indices();
				ObjectXMLSerializer<MipsXml>.Save(this, filename);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion
		
		#region Private methods

		/// <summary>
		/// Renumbers each list separately from 1 in list order, and elements of other types are
		/// skipped without using up a number. Three Finvoices get Ids 1, 2 and 3 whatever Ids Add
		/// or an edit left on them, so gaps left by removals close at each save.
		/// </summary>
		[DebuggerStepThrough]
		private void indices()
		{
			int index = 1;
			for(int i = 0; i < Finvoices.Count; i++)
			{
				FinvoiceXmlTransfer transfer = Finvoices[i] as FinvoiceXmlTransfer;
				if(transfer != null)
				{
					transfer.Id = index++;
				}
			}
			index = 1;
			for(int i = 0; i < Scanned.Count; i++)
			{
				ScannedPdfTransfer transfer = Scanned[i] as ScannedPdfTransfer;
				if(transfer != null)
				{
					transfer.Id = index++;
				}
			}
			index = 1;
			for(int i = 0; i < Exports.Count; i++)
			{
				FtpExportTransfer transfer = Exports[i] as FtpExportTransfer;
				if(transfer != null)
				{
					transfer.Id = index++;
				}
			}
			index = 1;
			for(int i = 0; i < Imports.Count; i++)
			{
				FtpImportTransfer transfer = Imports[i] as FtpImportTransfer;
				if(transfer != null)
				{
					transfer.Id = index++;
				}
			}
			index = 1;
			for(int i = 0; i < FileCollectors.Count; i++)
			{
				FileCollectorTransfer transfer = FileCollectors[i] as FileCollectorTransfer;
				if(transfer != null)
				{
					transfer.Id = index++;
				}
			}
		}
		
		/// <summary>
		/// Encrypts each export and import FTP password that is not empty and not already marked
		/// IsSecured, then marks it secured, so a second run does not encrypt twice. The change is
		/// made on the live objects, not on a copy used only for writing.
		/// </summary>
		[DebuggerStepThrough]
		private void prepareForSaving()
		{
			try
			{
				// Saved is stamped again here, so the written attribute reflects the moment just
				// before serialization.
				saved = DateTime.Now;
				if(Exports.Count > 0)
				{
					// do the job for exports
					FtpExportTransfer transfer;
					for(int i = 0; i < Exports.Count; i++)
					{
						transfer = Exports[i] as FtpExportTransfer;
						if(transfer != null)
						{
							// Null or empty passwords stay as they are, and IsSecured stays false
							// for them.
							if(!transfer.IsSecured && !String.IsNullOrEmpty(transfer.FtpPassword))
							{
								// encrypt password
								string passwordHash = FtpTransferBase.EncryptPassword(transfer.FtpPassword);
								transfer.FtpPassword = passwordHash;
								transfer.IsSecured = true;
								Exports[i] = transfer;
							}
							transfer = null;
						}
					}
				}
				if(Imports.Count > 0)
				{
					// do the job for imports
					FtpImportTransfer transfer;
					for(int i = 0; i < Imports.Count; i++)
					{
						transfer = Imports[i] as FtpImportTransfer;
						// Same rule as for exports, with the IsSecured test moved into the outer
						// condition.
						if(transfer != null && !transfer.IsSecured)
						{
							if(!String.IsNullOrEmpty(transfer.FtpPassword))
							{
								// encrypt password
								string passwordHash = FtpTransferBase.EncryptPassword(transfer.FtpPassword);
								transfer.FtpPassword = passwordHash;
								transfer.IsSecured = true;
								Imports[i] = transfer;
							}
							transfer = null;
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Reverses prepareForSaving after deserialization: each export or import marked IsSecured
		/// with a non-empty password is decrypted and marked not secured, so passwords are plain
		/// text in memory after Load. Entries saved unsecured keep their value, and a failure in
		/// DecryptPassword propagates out of Load.
		/// </summary>
		[DebuggerStepThrough]
		private static void prepareForLoading(MipsXml mipsxml)
		{
			try
			{
				if(mipsxml.Exports.Count > 0)
				{
					// do the job for exports
					FtpExportTransfer transfer;
					for(int i = 0; i < mipsxml.Exports.Count; i++)
					{
						transfer = mipsxml.Exports[i] as FtpExportTransfer;
						if(transfer != null && transfer.IsSecured && !String.IsNullOrEmpty(transfer.FtpPassword))
						{
							// decrypt password
							string passwordHash = FtpTransferBase.DecryptPassword(transfer.FtpPassword);
							transfer.FtpPassword = passwordHash;
							transfer.IsSecured = false;
							mipsxml.Exports[i] = transfer;
						}
					}
				}
				if(mipsxml.Imports.Count > 0)
				{
					// do the job for imports
					FtpImportTransfer transfer;
					for(int i = 0; i < mipsxml.Imports.Count; i++)
					{
						transfer = mipsxml.Imports[i] as FtpImportTransfer;
						if(transfer != null && transfer.IsSecured && !String.IsNullOrEmpty(transfer.FtpPassword))
						{
							// decrypt password
							string passwordHash = FtpTransferBase.DecryptPassword(transfer.FtpPassword);
							transfer.FtpPassword = passwordHash;
							transfer.IsSecured = false;
							mipsxml.Imports[i] = transfer;
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		
		#region Public methods

		/// <summary>
		/// Builds a new list with all Finvoices first and then all Scanned items, each in list
		/// order, leaving out elements of other types. Adding to or removing from the returned list
		/// leaves this configuration's lists unchanged, though the items are the same objects.
		/// </summary>
		public List<HttpTransferBase> GetHttpTransferBase()
		{
			List<HttpTransferBase> l = new List<HttpTransferBase>();
			foreach(object o in Finvoices)
			{
				FinvoiceXmlTransfer t = o as FinvoiceXmlTransfer;
				if(t != null)
				{
					l.Add(t);
				}
			}
			foreach(object o in Scanned)
			{
				ScannedPdfTransfer t = o as ScannedPdfTransfer;
				if(t != null)
				{
					l.Add(t);
				}
			}
			return l;
		}

		/// <summary>
		/// Builds a new list with exports first and then imports, in list order, leaving out
		/// elements of other types.
		/// </summary>
		public List<FtpTransferBase> GetFtpTransferBase()
		{
			List<FtpTransferBase> l = new List<FtpTransferBase>();
			foreach(object o in Exports)
			{
				FtpExportTransfer t = o as FtpExportTransfer;
				if(t != null)
				{
					l.Add(t);
				}
			}
			foreach(object o in Imports)
			{
				FtpImportTransfer t = o as FtpImportTransfer;
				if(t != null)
				{
					l.Add(t);
				}
			}
			return l;
		}

		/// <summary>
		/// Returns null instead of throwing when the logger cannot be built, for example when
		/// EmailSettings is null after Reset; any exception inside the try is swallowed.
		/// </summary>
		[DebuggerStepThrough]
		public ExceptionEmailLogger GetEmailLogger()
		{
			ExceptionEmailLogger logger = null;
			try
			{
				// ToArray(typeof(string)) builds a string[], so the cast holds when every receiver
				// is a string.
				string[] receivers = (string[])EmailSettings.Receivers.ToArray(typeof(string));
				logger = new ExceptionEmailLogger(EmailSettings.Sender, EmailSettings.Subject, EmailSettings.SmtpServer, receivers);
				// Only errors, warnings and fatal entries are logged.
				logger.LogLevels = LogLevels.Error | LogLevels.Warning | LogLevels.Fatal;
			}
			catch
			{}
			return logger;
		}
		#endregion

		#region Public properties
		
		/// <summary>
		/// Read-only from outside; only Load and SaveAs change the path behind it.
		/// </summary>
		[XmlIgnore]
		public string Filename
		{
			[DebuggerStepThrough]
			get { return filename; }
		}
		
		[XmlAttribute(AttributeName="saved", DataType="dateTime")]
		public DateTime Saved
		{
			[DebuggerStepThrough]
			get { return saved; }
			[DebuggerStepThrough]
			set { saved = value; }
		}
		
		[XmlAttribute(AttributeName="version", DataType="string")]
		public string Version
		{
			[DebuggerStepThrough]
			get { return version; }
			[DebuggerStepThrough]
			set { version = value; }
		}

		[XmlAttribute(AttributeName="name", DataType="string")]
		public string Name
		{
			[DebuggerStepThrough]
			get { return name; }
			[DebuggerStepThrough]
			set { name = value; }
		}
		
		[XmlAttribute(AttributeName="created", DataType="dateTime")]
		public DateTime Created
		{
			[DebuggerStepThrough]
			get { return created; }
			[DebuggerStepThrough]
			set { created = value; }
		}

		/// <summary>
		/// The property name is spelled ProsessingSettings, but it is serialized under the element
		/// name ProcessingSettings.
		/// </summary>
		[XmlElement("ProcessingSettings", Order=1)]
		public ProcessingSettings ProsessingSettings
		{
			[DebuggerStepThrough]
			get { return prosessingSettings; }
			[DebuggerStepThrough]
			set { prosessingSettings = value; }
		}
		
		[XmlElement("EmailSettings", Order=2)]
		public EmailSettings EmailSettings
		{
			[DebuggerStepThrough]
			get { return emailSettings; }
			[DebuggerStepThrough]
			set { emailSettings = value; }
		}
		
		[XmlElement("ValidatorSettings", Order=3)]
		public ValidatorSettings ValidatorSettings
		{
			[DebuggerStepThrough]
			get { return validatorSettings; }
			[DebuggerStepThrough]
			set { validatorSettings = value; }
		}

		#endregion

		#region Shortcut methods

		/// <summary>
		/// Sets Id to the list's count plus one before appending, so it is 3 when two items exist;
		/// after removals this can repeat an Id until indices renumbers at the next save. A null
		/// obj throws NullReferenceException before anything is added.
		/// </summary>
		[DebuggerStepThrough]
		public void Add(ScannedPdfTransfer obj)
		{
			obj.Id = Scanned.Count;
			obj.Id++;
			Scanned.Add(obj);
		}

		/// <summary>
		/// Same Id rule as the Scanned overload.
		/// </summary>
		[DebuggerStepThrough]
		public void Add(FinvoiceXmlTransfer obj)
		{
			obj.Id = Finvoices.Count;
			obj.Id++;
			Finvoices.Add(obj);
		}

		/// <summary>
		/// Same Id rule as the Scanned overload.
		/// </summary>
		[DebuggerStepThrough]
		public void Add(FtpExportTransfer obj)
		{
			obj.Id = Exports.Count;
			obj.Id++;
			Exports.Add(obj);
		}

		/// <summary>
		/// Same Id rule as the Scanned overload.
		/// </summary>
		[DebuggerStepThrough]
		public void Add(FtpImportTransfer obj)
		{
			obj.Id = Imports.Count;
			obj.Id++;
			Imports.Add(obj);
		}

		/// <summary>
		/// Same Id rule as the Scanned overload.
		/// </summary>
		[DebuggerStepThrough]
		public void Add(FileCollectorTransfer obj)
		{
			obj.Id = FileCollectors.Count;
			obj.Id++;
			FileCollectors.Add(obj);
		}
		#endregion
	}
}
