/*
 * Runs the settings dialog FORM_CC through a real message loop and checks what it loads from and
 * saves to HKEY_LOCAL_MACHINE. The static constructor sets MONO_REGISTRY_PATH before any registry
 * use, and each test's constructor deletes both registry trees the tests use, so every test starts
 * from an empty store. Tests seed values with Write, run the dialog with Run, act on controls
 * found by Get, and check results with Read, Exists or the string from Shown. Parallel runs are
 * off because all tests share one registry folder and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlCenterCsharp.Tests
{
	/// <summary>
	/// Runs the real dialog under Xvfb, each test on a registry folder of its own beside the tests
	/// (MONO_REGISTRY_PATH), never the machine's store.
	/// </summary>
	public class FormTests
	{
		const string Authention = @"Software\obradex\Authention";
		const string SecureLogon = @"Software\obradex\Secure Logon";
		const string Providers = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers";
		// the same OS version test as the dialog's
		static readonly bool NewProviders = Environment.OSVersion.Version >= new Version(6, 2);
		/// <summary>
		/// Both provider keys depend on NewProviders, so a test looks at whichever key the running
		/// OS version selects.
		/// </summary>
		static readonly string PasswordProvider = Providers + (NewProviders ? @"\{60b78e88-ead8-445c-9cfd-0b87f74ea6cd}" : @"\{6f45dc1e-5384-457a-bc13-2cd81b0d28ed}");
		static readonly string SmartcardProvider = Providers + (NewProviders ? @"\{8FD7E19C-3BF7-489B-A72C-846AB3678C96}" : @"\{8bf9a910-a8ff-457f-999f-a5ca10b4a885}");
		static readonly string LiveIdProvider = Providers + @"\{F8A0B131-5F68-486c-8040-7E8FC3C85BB6}";
		static readonly string TestFolder = AppDomain.CurrentDomain.BaseDirectory;

		static FormTests()
		{
			// Sets the variable before any test touches the registry, so the store is kept in a
			// registry folder under the test output folder.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(TestFolder, "registry"));
		}

		public FormTests()
		{
			// With false, a missing tree is no error, as on the first run; xUnit builds a new
			// instance per test, so this runs before each test.
			Registry.LocalMachine.DeleteSubKeyTree(@"Software\obradex", false);
			Registry.LocalMachine.DeleteSubKeyTree(Providers, false);
		}

		static void Write(string key, string name, object value)
		{
			// Registry.SetValue creates missing keys on the way and picks the value kind from the
			// object: an int becomes a DWORD, a string array a multi-string.
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + key, name, value);
		}

		static object Read(string key, string name)
		{
			// Yields null both when the value is missing and when the whole key is missing.
			return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + key, name, null);
		}

		static bool Exists(string key)
		{
			using (RegistryKey subkey = Registry.LocalMachine.OpenSubKey(key))
			{
				return subkey != null;
			}
		}

		static T Get<T>(Form form, string name) where T : Control
		{
			// Single throws unless exactly one control in the whole control tree has this name, so
			// a renamed or duplicated control fails at once.
			return (T)form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Runs the dialog as Program does and does the job once it shows; returns when the
		/// message loop ends.
		/// </summary>
		static void Run(Action<FORM_CC> job)
		{
			FORM_CC form = new FORM_CC();
			// Running on Shown means Load has already filled the controls; the job must close the
			// form or click a button that does, or Application.Run never returns.
			form.Shown += (s, e) => job(form);
			Application.Run(form);
		}

		/// <summary>
		/// Reads what the dialog shows after loading.
		/// </summary>
		static string Shown()
		{
			string shown = null;
			Run(form =>
			{
				// Field order: logging, standard provider checked, smartcard provider checked and
				// enabled, user index, admin index; for example "True True False True 4 2".
				shown = string.Join(" ",
					Get<CheckBox>(form, "CHKB_WRTLOG").Checked,
					Get<CheckBox>(form, "CHKB_STDPROV").Checked,
					Get<CheckBox>(form, "CHKB_SMARTPROV").Checked,
					Get<CheckBox>(form, "CHKB_SMARTPROV").Enabled,
					Get<ComboBox>(form, "CBOX_RMVUSER").SelectedIndex,
					Get<ComboBox>(form, "CBOX_RMVADMIN").SelectedIndex);
				form.Close();
			});
			return shown;
		}

		/// <summary>
		/// Clicks the button and closes every box that opens over the dialog; returns their
		/// captions.
		/// </summary>
		static List<string> ClickAndCloseBoxes(FORM_CC form, string button)
		{
			List<string> captions = new List<string>();
			// A Forms timer ticks on the UI thread, so it still fires while a modal box opened by
			// the click runs its own loop.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					// ToList takes a copy first, because closing a box changes
					// Application.OpenForms during the loop.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
					{
						captions.Add(box.Text);
						box.Close();
					}
				};
				timer.Start();
				Get<Button>(form, button).PerformClick();
			}
			return captions;
		}

		[Fact]
		public void Start_OpensTheSettingsDialog()
		{
			string title = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					FORM_CC form = Application.OpenForms.OfType<FORM_CC>().FirstOrDefault();
					if (form != null)
					{
						title = form.Text;
						form.Close();
					}
				};
				timer.Start();
				// Runs the program's entry point on this thread, so its message loop delivers the
				// ticks; the call returns once a tick closes the dialog.
				typeof(FORM_CC).Assembly.EntryPoint.Invoke(null, null);
			}
			Assert.Equal("Einstellungen - Secure Logon", title);
		}

		[Fact]
		public void Load_FillsTheDialogFromTheRegistry()
		{
			Write(Authention, "LogLevel", 3);
			Write(PasswordProvider, "", "PasswordProvider");
			// In the expected string, user code 5 loads as index 4 and admin code 2 as index 2.
			Write(SecureLogon, "behavior", 5);
			Write(SecureLogon, "behavioradmin", 2);

			// logging, standard provider, smartcard provider (enabled), user, admin
			Assert.Equal("True True False True 4 2", Shown());
		}

		[Fact]
		public void Load_LeavesASettingAtItsDefaultWhenItsKeyOrValueIsMissing()
		{
			Assert.Equal("False False False True 0 0", Shown());

			// Pfad has no field in Shown; the smartcard key alone checks that box and user code 3
			// loads as index 3.
			Write(Authention, "Pfad", TestFolder);
			Write(SmartcardProvider, "", "Smartcard Credential Provider");
			Write(SecureLogon, "behavior", 3);
			Assert.Equal("False False True True 3 0", Shown());
		}

		[Fact]
		public void Load_MapsTheStoredBehaviorCodes()
		{
			// 4 shows as index 0; 6 has no index and leaves the admin setting at its default; a zero
			// LogLevel leaves logging off
			Write(SecureLogon, "behavior", 4);
			Write(SecureLogon, "behavioradmin", 6);
			Write(Authention, "LogLevel", 0);
			Assert.Equal("False False False True 0 0", Shown());
		}

		[Fact]
		public void Load_DisablesTheSmartcardProviderOnlyForTheDigiExbalDriver()
		{
			// the driver unchecks the provider too, so OK removes it
			Write(SmartcardProvider, "", "Smartcard Credential Provider");
			// The driver entry counts even with a full path and in the middle of the list.
			Write(Authention, "TokenDrivers", new[] { "other.dll", @"C:\Drivers\DigiExbalTech.dll", "third.dll" });
			Assert.Equal("False False False False 0 0", Shown());

			Write(Authention, "TokenDrivers", new[] { "other.dll" });
			Assert.Equal("False False True True 0 0", Shown());
		}

		[Fact]
		public void Cancel_EndsTheProgramAndWritesNothing()
		{
			Write(Authention, "LogLevel", 3);

			Run(form =>
			{
				Get<CheckBox>(form, "CHKB_WRTLOG").Checked = false;
				Get<CheckBox>(form, "CHKB_STDPROV").Checked = true;
				// Cancel must end the loop; the asserts show that the changed boxes never reach
				// the registry.
				Get<Button>(form, "B_CANCEL").PerformClick();
			});

			Assert.Equal(3, Read(Authention, "LogLevel"));
			Assert.False(Exists(PasswordProvider));
			Assert.False(Exists(SecureLogon));
		}

		[Fact]
		public void Ok_SavesTheSettingsAndTheyLoadAgain()
		{
			Run(form =>
			{
				Get<CheckBox>(form, "CHKB_WRTLOG").Checked = true;
				Get<CheckBox>(form, "CHKB_STDPROV").Checked = true;
				Get<CheckBox>(form, "CHKB_SMARTPROV").Checked = false;
				Get<ComboBox>(form, "CBOX_RMVUSER").SelectedIndex = 4;
				Get<ComboBox>(form, "CBOX_RMVADMIN").SelectedIndex = 2;
				Get<Button>(form, "B_OK").PerformClick();
			});

			// Logging on is saved as 10 and off as 0, so the 3 seeded elsewhere only checks the
			// box on load.
			Assert.Equal(10, Read(Authention, "LogLevel"));
			// A checked standard provider is saved as a LogonPasswordReset subkey under the
			// password provider key.
			Assert.True(Exists(PasswordProvider + @"\LogonPasswordReset"));
			Assert.False(Exists(SmartcardProvider));
			Assert.Equal(5, Read(SecureLogon, "behavior"));
			Assert.Equal("True True False True 4 2", Shown());

			Run(form =>
			{
				Get<CheckBox>(form, "CHKB_WRTLOG").Checked = false;
				Get<CheckBox>(form, "CHKB_STDPROV").Checked = false;
				Get<CheckBox>(form, "CHKB_SMARTPROV").Checked = true;
				Get<Button>(form, "B_OK").PerformClick();
			});

			Assert.Equal(0, Read(Authention, "LogLevel"));
			Assert.False(Exists(PasswordProvider));
			Assert.True(Exists(SmartcardProvider));

			// without the password provider key, OK still deletes the Live ID key (only 6.2 and later have it)
			Write(LiveIdProvider, "", "WLIDCredentialProvider");
			Run(form => Get<Button>(form, "B_OK").PerformClick());
			// After OK the Live ID key is gone when NewProviders holds and stays otherwise.
			Assert.Equal(!NewProviders, Exists(LiveIdProvider));
		}

		[Fact]
		public void StartTokenManager_ShowsTheBoxOnlyWhenTheProgramIsNotFound()
		{
			// An empty folder, so the first click cannot find the program.
			string empty = Path.Combine(TestFolder, "empty");
			Directory.CreateDirectory(empty);
			List<string> missing = null, found = null;

			Run(form =>
			{
				// Pfad changes while the dialog is open, and the two clicks differ, so the button
				// reads Pfad on each click rather than at load.
				Write(Authention, "Pfad", empty);
				missing = ClickAndCloseBoxes(form, "B_STARTTM");
				Write(Authention, "Pfad", TestFolder);
				found = ClickAndCloseBoxes(form, "B_STARTTM");
				form.Close();
			});

			// Only the click with the empty folder opens a box, captioned "Fehler".
			Assert.Equal(new[] { "Fehler" }, missing);
			Assert.Empty(found);
		}
	}
}
