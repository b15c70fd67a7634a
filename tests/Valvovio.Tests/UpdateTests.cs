/*
 * Tests the update window against a local HTTP server on the port of
 * AppconfigSettings.UpdateServerDownloadUrl, serving a temp folder. The constructor registers
 * three services whose exes are copies of the editor assembly. It writes a 50000-byte setup.exe
 * and, under UpdateServerFilename, a manifest with one entry per service: MIPS and
 * VALVOVIOFTPEXPORT carry setup.exe's real MD5, and VALVOVIOFILECOLLECTOR a different one. It also
 * removes any setup.exe left in DownloadFolder. Download selects a row, clicks Download and pumps
 * messages until the row's status reads Ok or Error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Valvovio.Mips.Xml.Editor;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Settings;
using Valvovio.Mips.Xml.Editor.Updater;
using Valvovio.Mips.Xml.Editor.Updater.Download;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary> Help > Check for updates against a static web server on the port that App.config names </summary>
	public class UpdateTests : IDisposable
	{
		private readonly string served = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string installed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>
		/// The served file name, the server's port and the download folder all come from these
		/// settings.
		/// </summary>
		private readonly AppconfigSettings appconfig = new AppconfigSettings();

		public UpdateTests()
		{
			Directory.CreateDirectory(served);
			Directory.CreateDirectory(installed);
			foreach (string service in new[] { "MIPS", "ValvovioFTPExport", "ValvovioFileCollector" })
			{
				File.Copy(typeof(EditorForm).Assembly.Location, Path.Combine(installed, service + ".exe"));
				// Registered upper-cased, matching the SoftwareName entries of the manifest and
				// the keys Dispose deletes.
				ServiceTests.Register(service.ToUpper(), Path.Combine(installed, service + ".exe"));
			}
			// A 50000-byte repeating byte pattern, whose MD5 is taken below for the manifest.
			File.WriteAllBytes(Path.Combine(served, "setup.exe"), Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray());
			// {0} is the software name, also used as InstallFolder, {1} the latest version and {2}
			// the MD5.
			string entry = "<Update><SoftwareName>{0}</SoftwareName><LatestVersion>{1}</LatestVersion><PublishedDate>2026-12-01</PublishedDate>"
				+ "<FileName>setup.exe</FileName><InstallFolder>{0}</InstallFolder><FileSize>50000</FileSize><Md5>{2}</Md5></Update>";
			string md5 = FolderUtility.GetFileMD5(Path.Combine(served, "setup.exe"));
			File.WriteAllText(Path.Combine(served, appconfig.UpdateServerFilename), "<UpdateInfoList version=\"1\"><Updates>"
				+ string.Format(entry, "MIPS", "9.0.0.0", md5) + string.Format(entry, "VALVOVIOFTPEXPORT", "1.0.0.0", md5)
				+ string.Format(entry, "VALVOVIOFILECOLLECTOR", "9.1.0.0", "0123456789ABCDEF0123456789ABCDEF") + "</Updates></UpdateInfoList>");
			// File.Delete does not throw for a missing file, so this only clears an earlier run's
			// download.
			File.Delete(Path.Combine(appconfig.DownloadFolder, "setup.exe"));
		}

		public void Dispose()
		{
			foreach (string service in new[] { "MIPS", "VALVOVIOFTPEXPORT", "VALVOVIOFILECOLLECTOR" })
			{
				Registry.LocalMachine.DeleteSubKeyTree(ServiceTests.Key + service, false);
			}
			Directory.Delete(served, true);
			Directory.Delete(installed, true);
		}

		/// <summary>
		/// Returns the status column (sub-item 5) once it reads Ok or Error, or whatever it reads
		/// after 20 seconds. DoEvents keeps the form's events running while the test waits on the
		/// UI thread.
		/// </summary>
		private static string Download(UpdateForm form, int index)
		{
			ListView list = Ui.Control<ListView>(form, "listView");
			list.Items[index].Selected = true;
			Ui.Control<Button>(form, "btnDownload").PerformClick();
			Stopwatch waited = Stopwatch.StartNew();
			while (!new[] { "Ok", "Error" }.Contains(list.Items[index].SubItems[5].Text) && waited.Elapsed.TotalSeconds < 20)
			{
				System.Windows.Forms.Application.DoEvents();
			}
			// Deselected so that the next call's row is the only one selected.
			list.Items[index].Selected = false;
			return list.Items[index].SubItems[5].Text;
		}

		[Fact]
		public void ManifestListsTheNewerProgramsAndADownloadIsCheckedAgainstItsMd5()
		{
			int port = new Uri(appconfig.UpdateServerDownloadUrl).Port;
			using (LocalServer http = LocalServer.Http(served, port))
			using (UpdateForm form = new UpdateForm(appconfig))
			{
				form.Show();
				ListView list = Ui.Control<ListView>(form, "listView");
				Assert.Equal(new[] { "MIPS v9.0.0 v1.8.0", "VALVOVIOFILECOLLECTOR v9.1.0 v1.8.0" },
					list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text + " " + item.SubItems[3].Text + " " + item.SubItems[4].Text));

				Assert.Equal("Ok", Download(form, 0));
				Assert.Equal(File.ReadAllBytes(Path.Combine(served, "setup.exe")), File.ReadAllBytes(Path.Combine(appconfig.DownloadFolder, "setup.exe")));
				// The second row's manifest MD5 does not match the served file, so its download
				// ends in Error.
				Assert.Equal("Error", Download(form, 1));

				// the progress bar follows each event of a download
				form.client_ProcessChanged(form, new DownloadClientEventArgs(DownloadClientState.Receiving, 10, 100, "0", 0, string.Empty));
				// After events at 10 and then 50 out of 100, the bar must show 50, the latest
				// value.
				form.client_ProcessChanged(form, new DownloadClientEventArgs(DownloadClientState.Receiving, 50, 100, "0", 0, string.Empty));
				Assert.Equal(50, Ui.Control<ProgressBar>(form, "progressBar").Value);
			}
		}

		[Fact]
		public void ClosingTheWindowStopsItsDownload()
		{
			// 30000000 zero bytes, so the download is still running when the window closes.
			File.WriteAllBytes(Path.Combine(served, "setup.exe"), new byte[30000000]);
			string downloaded = Path.Combine(appconfig.DownloadFolder, "setup.exe");
			// Pumps messages for at least the given milliseconds and until the file exists, then
			// returns the file's current length.
			Func<int, long> lengthAfter = milliseconds =>
			{
				for (Stopwatch waited = Stopwatch.StartNew(); waited.ElapsedMilliseconds < milliseconds || !File.Exists(downloaded);)
				{
					System.Windows.Forms.Application.DoEvents();
				}
				return new FileInfo(downloaded).Length;
			};
			using (LocalServer http = LocalServer.Http(served, new Uri(appconfig.UpdateServerDownloadUrl).Port))
			{
				UpdateForm form = new UpdateForm(appconfig);
				form.Show();
				Ui.Control<ListView>(form, "listView").Items[0].Selected = true;
				Ui.Control<Button>(form, "btnDownload").PerformClick();
				lengthAfter(300);
				form.Close();
				form.Dispose();
				// The length half a second after closing must stay the same a second later and
				// stay below the full size.
				long stopped = lengthAfter(500);
				Assert.Equal(stopped, lengthAfter(1000));
				Assert.True(stopped < 30000000);
			}
		}

		[Fact]
		public void ServerThatDoesNotAnswerGivesTheManifestError()
		{
			// No server is started, so fetching the manifest fails while the window is created.
			// Two OK answers cover up to two dialogs, and only the first is checked for the
			// manifest error title and ConnectFailure text.
			var shown = Ui.Answer(() => new UpdateForm(appconfig).Dispose(), DialogResult.OK, DialogResult.OK);
			Assert.Equal(Resources.UpdateMsgManifestErrorTitle, shown.First().Caption);
			Assert.Contains("ConnectFailure", shown.First().Text);
		}
	}
}
