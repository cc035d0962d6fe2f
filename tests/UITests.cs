/*
 * Drives the program's main form through its named controls as a user would: typed-line round
 * trips for each listed method, Reset, encoding a file from a loaded folder and decoding it from
 * the command line, and the password lock across two starts. The start helper writes firstTime and
 * removes locked in the Lore key beneath HKEY_CURRENT_USER\Software, the key that Lock also
 * writes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Sende2UI;
using Xunit;

public class UITests
{
	static RegistryKey lore()
	{
		return Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore");
	}

	// Starts the program as its Main does, past the first start's About box and unlocked.
	static UI start(params string[] args)
	{
		lore().SetValue("firstTime", "no");
		lore().DeleteValue("locked", false);
		UI ui = new UI(args);
		ui.Show();
		return ui;
	}

	/// <summary>
	/// The name must be the Name of a control placed directly on the form; otherwise the lookup
	/// gives null and the click throws.
	/// </summary>
	static void click(Control form, string name)
	{
		((Button)form.Controls[name]).PerformClick();
	}

	[Fact]
	public void ATypedLineRoundTripsWithTheChosenMethod()
	{
		UI ui = start();
		ComboBox methods = (ComboBox)ui.Controls["encryptionMethodsCombo"];
		for(int i = 0;  i < 5;  i++)
		{
			methods.SelectedIndex = i;
			// The description shown for the chosen method starts with its list name and a colon.
			Assert.StartsWith(methods.Items[i] + ":", ui.Controls["methodDesc"].Text);
			ui.Controls["inputLine"].Text = "Hello, World! 42";
			click(ui, "encBut");
			Assert.NotEqual("Hello, World! 42", ui.Controls["outputLine"].Text);
			click(ui, "switchBut");
			click(ui, "decBut");
			Assert.Equal("Hello, World! 42", ui.Controls["outputLine"].Text);
		}
		ui.Dispose();
	}

	[Fact]
	public void ResetRestartsTheCoders()
	{
		UI ui = start();
		ui.Controls["inputLine"].Text = "Hello, World! 42";
		click(ui, "encBut");
		string first = ui.Controls["outputLine"].Text;
		click(ui, "encBut");
		// The second click gives a different line, which the test expects from the running key
		// stream.
		Assert.NotEqual(first, ui.Controls["outputLine"].Text);
		click(ui, "resetBut");
		ui.Controls["inputLine"].Text = "Hello, World! 42";
		click(ui, "encBut");
		Assert.Equal(first, ui.Controls["outputLine"].Text);
		ui.Dispose();
	}

	[Fact]
	public void AFileOfALoadedFolderOrTheCommandLineIsEncodedAndDecodedBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "sende-" + Guid.NewGuid());
		string file = Path.Combine(dir, "a.txt");
		Directory.CreateDirectory(dir);
		File.WriteAllText(file, "First line, 1\n\nCaf\u00e9 ~ {x}\n");
		UI ui = start();
		Timer answer = new Timer();		// Takes the folder given in the folder box; closes an error box, so a failure ends the test.
		answer.Tick += delegate
		{
			foreach(Form form in Application.OpenForms)
				if(form.GetType().Name == "MessageBoxForm")
				{
					form.Close();
					break;
				}
				else if(form.AcceptButton != null)
				{
					form.AcceptButton.PerformClick();
					break;
				}
		};
		answer.Start();
		((FolderBrowserDialog)typeof(UI).GetField("folderBrowserDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ui)).SelectedPath = dir;
		using(File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))	// Another reader holds it: it still loads and reads.
		{
			// getDir runs with the private folder dialog's SelectedPath already set to the test
			// folder by reflection above.
			ui.getDir();
			click(ui, "encBut");
		}
		answer.Stop();
		// The encoded copy is written beside the file as NAME.encoded.
		Assert.NotEqual(File.ReadAllText(file), File.ReadAllText(file + ".encoded"));
		ui.Dispose();
		ui = start(file + ".encoded");
		click(ui, "decBut");
		// Decoding the command-line file writes NAME.decoded, so the name gains both suffixes; the
		// text, blank line and é included, must come back unchanged.
		Assert.Equal(File.ReadAllText(file), File.ReadAllText(file + ".encoded.decoded"));
		ui.Dispose();
	}

	[Fact]
	public void ALockIsAskedForAtTheNextStartAndOnlyTheRightPasswordOpensIt()
	{
		UI ui = start();
		ui.lockBox.Show();
		ui.lockBox.Controls["passwordBox"].Text = "secret";
		// Lock locks with the typed password and writes locked and passWord to the registry.
		click(ui.lockBox, "lockBut");
		ui.lockBox.Hide();
		ui.Dispose();

		// The next start shows the locked box: answer it wrong, then right.
		System.Collections.Generic.List<string> titles = new System.Collections.Generic.List<string>();
		Timer timer = new Timer();
		timer.Tick += delegate
		{
			foreach(Form form in Application.OpenForms)
				if(form is Lock && form.Visible)
				{
					if(titles.Count == 2)
						form.Hide();	// Still locked after the right password: let the start go on, and fail.
					// The first answer is wrong and the second right; Lock sets its title to Wrong
					// password! or Lock, and that title is recorded after each click.
					form.Controls["passwordBox"].Text = titles.Count == 0 ? "wrong" : "secret";
					click(form, "lockBut");
					titles.Add(form.Text);
					break;
				}
		};
		timer.Start();
		ui = new UI(new string[0]);
		timer.Stop();
		Assert.Equal(new string[] { "Wrong password!", "Lock" }, titles);
		// Lock.writeOptionsToReg encodes locked first with a fresh LogCryptEncoder keyed by the
		// machine name, so a fresh decoder with that key reads it back.
		Assert.Equal("false", new Sende2lib.LogCryptDecoder(Environment.MachineName).decodeString((string)lore().GetValue("locked")));
		ui.Dispose();
	}
}
