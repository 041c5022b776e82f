/*
 * Serves the stub update site from a local python3 http.server on port 8766. It then runs
 * UpdateMemon on a new MainForm, with Answer accepting each prompt and filling in the save dialog.
 * Finally it checks both message texts and that the saved file matches the served zip byte for
 * byte.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Memon.Tests
{
	public class UpdateTests
	{
		[Fact]
		public void NewerVersionIsDownloadedToTheChosenFile()
		{
			// stubs/update-site を App.config の UpdateSiteUrl (127.0.0.1:8766) で配信する
			string site = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries through parent directories until one holds
			// stubs/update-site.
			while (!Directory.Exists(Path.Combine(site, "stubs", "update-site"))) {
				site = Path.GetDirectoryName(site);
			}
			site = Path.Combine(site, "stubs", "update-site");
			string version = File.ReadAllText(Path.Combine(site, "memon", "version.txt"));
			// The expected zip name comes from version.txt, so a version text of 2.0 would give
			// Memon_v2.0.zip.
			byte[] served = File.ReadAllBytes(Path.Combine(site, "memon", "Memon_v" + version + ".zip"));
			string target = Path.Combine(Path.GetTempPath(), "memon-update-" + Guid.NewGuid().ToString("N") + ".zip");
			var messages = new List<string>();

			Process server = Process.Start(new ProcessStartInfo("python3",
				"-m http.server --bind 127.0.0.1 8766 --directory \"" + site + "\"") {
				UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			try {
				WaitForPort(8766, server);
				using (MainForm form = new MainForm()) {
					// The form's own save dialog is fetched first so that the callback can fill it
					// in.
					SaveFileDialog dialog = (SaveFileDialog) DialogAnswerer.Field(form, "saveFileDialog");
					using (new DialogAnswerer(form, f => Answer(f, dialog, target, messages))) {
						DialogAnswerer.Call(form, "UpdateMemon");
					}
				}
				Assert.Equal(new[] { "最新バージョンのV" + version + "がご利用できます。\nダウンロードしますか？",
									"ダウンロードが完了しました。" }, messages);
				Assert.Equal(served, File.ReadAllBytes(target));
			}
			finally {
				server.Kill();
				server.WaitForExit();
				File.Delete(target);
			}
		}

		/// <summary>
		/// メッセージボックスには Yes/OK を、保存ダイアログにはファイル名を入れて保存を押す
		/// </summary>
		static void Answer(Form open, SaveFileDialog dialog, string target, List<string> messages)
		{
			if (open.GetType().Name == "MessageBoxForm") {
				messages.Add((string) DialogAnswerer.Field(open, "msgbox_text"));
				// Yes/No boxes get Yes, which accepts the download; any other box gets OK.
				bool yesNo = (MessageBoxButtons) DialogAnswerer.Field(open, "msgbox_buttons") == MessageBoxButtons.YesNo;
				open.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
			}
			else {
				// Any form that is not a message box is taken to be the save dialog and is driven
				// through private fields of FileDialog.
				const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
				((ComboBox) typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = target;
				((Button) typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
			}
		}

		static void WaitForPort(int port, Process server)
		{
			// Tries up to 100 times, 100 ms apart (about ten seconds), and stops early if the
			// server process has exited.
			for (int i = 0; i < 100 && !server.HasExited; i++) {
				try {
					using (new TcpClient("127.0.0.1", port)) {
						return;
					}
				}
				catch (SocketException) {
					Thread.Sleep(100);
				}
			}
			throw new InvalidOperationException("python3 -m http.server did not start on port " + port);
		}
	}
}
