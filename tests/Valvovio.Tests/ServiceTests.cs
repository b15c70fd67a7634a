/*
 * Tests how the editor finds and controls the installed MIPS service through keys under
 * LocalMachine's Services path. The constructor clears any leftover MIPS key, copies the editor
 * assembly into a temp folder as MIPS.exe and saves beside it a mips.xml with one transfer titled
 * installed. Register writes the ImagePath that points at an exe, and Dispose removes both keys
 * the tests create, along with the folder. The static Register is shared with UpdateTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Editor;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Lib.Controller;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary>
	/// The installed MIPS service, registered as the service-manager stand-in (stubs/System.ServiceProcess)
	/// reads it: a registry key with the ImagePath of the service's exe, its mips.xml beside it.
	/// </summary>
	public class ServiceTests : IDisposable
	{
		/// <summary>
		/// Relative to LocalMachine and ending in a separator, so a service name is appended
		/// directly.
		/// </summary>
		internal const string Key = @"System\CurrentControlSet\Services\";
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ServiceTests()
		{
			// false means no exception if the key is missing; clearing first stops a key left by
			// an earlier run from changing what the first test sees.
			Registry.LocalMachine.DeleteSubKeyTree(Key + "MIPS", false);
			Directory.CreateDirectory(folder);
			File.Copy(typeof(EditorForm).Assembly.Location, Path.Combine(folder, "MIPS.exe"));
			MipsXml mips = new MipsXml();
			mips.Add(new FinvoiceXmlTransfer { Title = "installed" });
			mips.EmailSettings = new Valvovio.Mips.Xml.Config.Settings.EmailSettings();
			mips.SaveAs(Path.Combine(folder, "mips.xml"));
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(Key + "MIPS", false);
			Registry.LocalMachine.DeleteSubKeyTree(Key + "MIPS2", false);
			Directory.Delete(folder, true);
		}

		private void Register()
		{
			Register("MIPS", Path.Combine(folder, "MIPS.exe"));
		}

		/// <summary> Registers the service with the ImagePath of its exe </summary>
		internal static void Register(string name, string exe)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key + name))
			{
				// The path is stored in quotes; the last test expects the folder of such a quoted
				// path back.
				key.SetValue("ImagePath", "\"" + exe + "\"");
			}
		}

		[Fact]
		public void StartWithoutAFileLoadsTheInstalledServicesXmlOrSaysThereIsNone()
		{
			// With no key registered, opening with an empty path must show just one message box
			// with the no-XML message, answered OK, and the editor is disposed inside the action.
			Assert.Equal((Resources.ErrorMsgInitTitle, Resources.msgNoXmlfileFoundInInstalledServiceFolders), Ui.Answer(() => EditorTests.Open(string.Empty).Dispose(), DialogResult.OK).Single());

			// Once registered, the empty path resolves to mips.xml in the exe's folder.
			Register();
			using (EditorForm editor = EditorTests.Open(string.Empty))
			{
				Assert.Equal(Path.Combine(folder, "mips.xml"), editor.StatusPath);
				Assert.Equal("installed", editor.txtXmlTitle.Text);
			}
		}

		[Fact]
		public void ServiceMenuStartsAndStopsTheInstalledService()
		{
			Register();
			using (EditorForm editor = EditorTests.Open(Path.Combine(folder, "mips.xml")))
			{
				ToolStripMenuItem service = (ToolStripMenuItem)Ui.Item(editor, "serviceToolStripMenuItem");
				ToolStripItem status = Ui.Item(editor, "mnuMipsStatusToolStripMenuItem");
				// The status item is read while the service drop-down is open.
				service.ShowDropDown();
				Assert.Equal("Invoice Processing Service v1.8.0 : Stopped", status.Text);

				Ui.Item(editor, "mnuMipsStartToolStripMenuItem").PerformClick();
				Assert.Equal("Invoice Processing Service v1.8.0 : Running", status.Text);
				Assert.Contains("Invoice Processing Service : Running", editor.Text);

				Ui.Item(editor, "mnuMipsStopToolStripMenuItem").PerformClick();
				Assert.Equal("Invoice Processing Service v1.8.0 : Stopped", status.Text);
				service.HideDropDown();
			}

			// a paused service is stopped
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key + "MIPS", true))
			{
				// A Paused state is written straight into the service's key, and CleanInitServices
				// runs before the next editor opens, so that editor reads the changed state.
				key.SetValue("State", "Paused");
			}
			DataLayer.Instance.CleanInitServices(); // as the menu's closing does
			using (EditorForm editor = EditorTests.Open(Path.Combine(folder, "mips.xml")))
			{
				((ToolStripMenuItem)Ui.Item(editor, "serviceToolStripMenuItem")).ShowDropDown();
				Ui.Item(editor, "mnuMipsStopToolStripMenuItem").PerformClick();
				Assert.Equal("Invoice Processing Service v1.8.0 : Stopped", Ui.Item(editor, "mnuMipsStatusToolStripMenuItem").Text);
			}

			// a controller made from the name alone finds that service's exe
			Register("MIPS2", Path.Combine(folder, "two", "MIPS2.exe"));
			// MIPS2.exe is never created; only the folder of the registered path is compared.
			Assert.Equal(Path.Combine(folder, "two"), new MipsServiceController("MIPS2").MipsServiceExeInstallFolder);
		}
	}
}
