using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ControlCenterCsharp
{
	public partial class FORM_CC : Form
	{
		[System.Runtime.InteropServices.DllImport("CCHlp.dll")]
		static extern UInt32 ChangeMsPwP(UInt32 fEnable);
		[System.Runtime.InteropServices.DllImport("CCHlp.dll")]
		static extern UInt32 ChangeMsScCP(UInt32 fEnable);

		public FORM_CC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the defaults first, then reads each setting in its own try block, so a missing key
		/// or value leaves only that setting at its default; its catch closes a key left open.
		/// </summary>
		private void FORM_CC_Load(object sender, EventArgs e)
		{
			string key;
			RegistryKey subkey = null;

			// default: disable logging
			CHKB_WRTLOG.CheckState = CheckState.Unchecked;

			// default: both Microsoft providers enabled
			CHKB_STDPROV.CheckState = CheckState.Checked;
			CHKB_SMARTPROV.CheckState = CheckState.Checked;

			// default: ignore
			CBOX_RMVUSER.SelectedIndex = 0;
			CBOX_RMVADMIN.SelectedIndex = 0;

			// enable logging?
			try
			{
				key = @"Software\obradex\Authention";
				subkey = Registry.LocalMachine.OpenSubKey(key);
				if (subkey != null)
				{
					// A missing LogLevel yields null and the cast throws, so logging stays
					// unchecked; any nonzero level counts as on.
					Int32 logLevel = (Int32)subkey.GetValue("LogLevel");

					if (logLevel != 0)
					{
						CHKB_WRTLOG.CheckState = CheckState.Checked;
					}

					subkey.Close();
					subkey = null;
				}
			}
			catch { subkey?.Close(); }

			// Microsoft Password Provider enabled?
			try
			{
				// Version 6.2 and later use different provider GUIDs; saving picks the keys with
				// the same test.
				if ((System.Environment.OSVersion.Version.Major > 6) ||
					((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
				{
					key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{60b78e88-ead8-445c-9cfd-0b87f74ea6cd}";
				}
				else
				{
					key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{6f45dc1e-5384-457a-bc13-2cd81b0d28ed}";
				}
				// The provider counts as enabled only while its key exists; saving creates or
				// deletes that key.
				subkey = Registry.LocalMachine.OpenSubKey(key);
				if (subkey != null)
				{
					CHKB_STDPROV.CheckState = CheckState.Checked;

					subkey.Close();
					subkey = null;
				}
				else
				{
					CHKB_STDPROV.CheckState = CheckState.Unchecked;
				}
			}
			catch { }

			// Microsoft Smartcard Provider enabled?
			try
			{
				if ((System.Environment.OSVersion.Version.Major > 6) ||
					((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
				{
					key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{8FD7E19C-3BF7-489B-A72C-846AB3678C96}";
				}
				else
				{
					key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{8bf9a910-a8ff-457f-999f-a5ca10b4a885}";
				}
				subkey = Registry.LocalMachine.OpenSubKey(key);
				if (subkey != null)
				{
					CHKB_SMARTPROV.CheckState = CheckState.Checked;

					subkey.Close();
					subkey = null;
				}
				else
				{
					CHKB_SMARTPROV.CheckState = CheckState.Unchecked;
				}
			}
			catch { }

			// digi.exbaL driver - only without local pin entry!
			try
			{
				key = @"Software\obradex\Authention";
				subkey = Registry.LocalMachine.OpenSubKey(key);
				if (subkey != null)
				{
					string[] drivernames = (string[])subkey.GetValue("TokenDrivers");

					// A missing TokenDrivers value throws here and leaves the checkbox enabled.
					// Breaking on the match stops later entries from enabling it again.
					foreach (string element in drivernames)
					{
						// The provider is unchecked as well, so OK removes it.
						if (element.ToLower().Contains("digiexbaltech.dll"))
						{
							// cant use Smartcard provider with this driver!
							CHKB_SMARTPROV.CheckState = CheckState.Unchecked;
							CHKB_SMARTPROV.Enabled = false;
							break;
						}
						else
						{
							CHKB_SMARTPROV.Enabled = true;
						}
					}

					subkey.Close();
					subkey = null;
				}
			}
			catch { subkey?.Close(); }

			// User login behavior
			try
			{
				key = @"Software\obradex\Secure Logon";
				subkey = Registry.LocalMachine.OpenSubKey(key);
				if (subkey != null)
				{
					Int32 behavior = 0;

					// Stored codes skip 4: a stored 4 shows as index 0, and 5 and up shift down
					// one, so 5 shows as index 4. A code above 5 makes SelectedIndex throw, which
					// leaves the admin setting at its default.
					behavior = (Int32)subkey.GetValue("behavior");
					if (behavior == 4)
					{
						behavior = 0;
					}
					if (behavior > 4)
					{
						behavior--;
					}
					CBOX_RMVUSER.SelectedIndex = behavior;

					behavior = (Int32)subkey.GetValue("behavioradmin");
					if (behavior == 4)
					{
						behavior = 0;
					}
					if (behavior > 4)
					{
						behavior--;
					}
					CBOX_RMVADMIN.SelectedIndex = behavior;

					subkey.Close();
					subkey = null;
				}
			}
			catch { subkey?.Close(); }
		}


		private void B_STARTTM_Click(object sender, EventArgs e)
		{
			try
			{
				// Runs DiManToken.exe from the folder in the Pfad value; only a failed start shows
				// the error box. A missing key gives no folder, so that start fails as well.
				System.Diagnostics.Process.Start(
					Registry.LocalMachine.OpenSubKey(@"Software\obradex\Authention")?.GetValue("Pfad") + @"\DiManToken.exe");
			}
			catch (System.ComponentModel.Win32Exception)
			{
				System.Windows.Forms.MessageBox.Show(this,
					"Der Tokenmanager wurde nicht gefunden!",
					"Fehler",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void B_CANCEL_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Checked before anything is written, since every write goes to HKEY_LOCAL_MACHINE; a
		/// non-admin keeps the dialog open with nothing saved.
		/// </summary>
		private void B_OK_Click(object sender, EventArgs e)
		{
			// check if user is admin
			if (!(new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator))
			{
				System.Windows.Forms.MessageBox.Show(this,
					"Diese Einstellungen können nur von Nutzern der Administratorengruppe geändert werden!",
					"Fehler",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			string key;

			// save logging level
			try
			{
				key = @"HKEY_LOCAL_MACHINE\Software\obradex\Authention";

				if (CHKB_WRTLOG.Checked)
				{
					Registry.SetValue(key, "LogLevel", 10, RegistryValueKind.DWord);
				}
				else
				{
					Registry.SetValue(key, "LogLevel", 0, RegistryValueKind.DWord);
				}
			}
			catch { }

			// set Microsoft Password Provider key
			string key1, key2, key3;

			if ((System.Environment.OSVersion.Version.Major > 6) ||
				((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
			{
				key1 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{60b78e88-ead8-445c-9cfd-0b87f74ea6cd}";
				key3 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{F8A0B131-5F68-486c-8040-7E8FC3C85BB6}";
			}
			else
			{
				key1 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{6f45dc1e-5384-457a-bc13-2cd81b0d28ed}";
				// Older versions have no Live ID provider key; the empty string skips it in both
				// branches.
				key3 = "";
			}
			// The password reset subkey sits under the provider key and is deleted with it.
			key2 = key1 + "\\LogonPasswordReset";

			if (CHKB_STDPROV.Checked)
			{
				try
				{
					Registry.SetValue(key1, "", "PasswordProvider", RegistryValueKind.String);
					Registry.SetValue(key2, "", "{8841d728-1a76-4682-bb6f-a9ea53b4b3ba}", RegistryValueKind.String);
					if (key3 != "")
					{
						// Windows Live ID provider as well
						Registry.SetValue(key3, "", "WLIDCredentialProvider", RegistryValueKind.String);
					}
				}
				catch { }
				// A separate try keeps a failing native call and a failing registry write from
				// stopping each other; the return value is ignored.
				try
				{
					ChangeMsPwP(1); // do - dont tell MS's driver
				}
				catch { }
			}
			else
			{
				// unset Microsoft Password Provider key
				try
				{
					// DeleteSubKeyTree on LocalMachine takes a relative path, so the hive prefix
					// used by Registry.SetValue is stripped. A missing provider key doesn't stop
					// the Live ID key from being deleted.
					Registry.LocalMachine.DeleteSubKeyTree(key1.Substring(@"HKEY_LOCAL_MACHINE\".Length), false);
					if (key3 != "")
					{
						// Windows Live ID provider as well
						Registry.LocalMachine.DeleteSubKeyTree(key3.Substring(@"HKEY_LOCAL_MACHINE\".Length));
					}
				}
				catch (Exception) { }
				try
				{
					ChangeMsPwP(0); // dont - tell MS's driver
				}
				catch { }
			}

			// set Microsoft Smartcard Provider key
			if ((System.Environment.OSVersion.Version.Major > 6) ||
				((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
			{
				key1 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{8FD7E19C-3BF7-489B-A72C-846AB3678C96}";
			}
			else
			{
				key1 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{8bf9a910-a8ff-457f-999f-a5ca10b4a885}";
			}

			if (CHKB_SMARTPROV.Checked)
			{
				try
				{
					//create new key entry and value
					Registry.SetValue(key1, "", "Smartcard Credential Provider", RegistryValueKind.String);
				}
				catch { }
				try
				{
					ChangeMsScCP(1); // do - dont tell MS's driver
				}
				catch { }
			}
			else
			{
				// unset Microsoft Smartcard Provider key
				try
				{
					Registry.LocalMachine.DeleteSubKeyTree(key1.Substring(@"HKEY_LOCAL_MACHINE\".Length));
				}
				catch (Exception) { }
				try
				{
					ChangeMsScCP(0); // dont - tell MS's driver
				}
				catch { }
			}

			// set user logon behavior
			try
			{
				string skey;
				Int32 behavior = 0;

				skey = @"HKEY_LOCAL_MACHINE\Software\obradex\Secure Logon";
				behavior = CBOX_RMVUSER.SelectedIndex;
				// This reverses the load mapping: index 4 is saved as 5, so 4 is never written.
				if (behavior >= 4)
				{
					behavior++;
				}
				Registry.SetValue(skey, "behavior", behavior, RegistryValueKind.DWord);

				behavior = CBOX_RMVADMIN.SelectedIndex;
				if (behavior >= 4)
				{
					behavior++;
				}
				Registry.SetValue(skey, "behavioradmin", behavior, RegistryValueKind.DWord);
			}
			catch { }

			Application.Exit();
		}

		private void NI_SYSTRAY_MouseDoubleClick(object sender, MouseEventArgs e)
		{

		}

		private void TSMI_ENDE_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void oeffnenToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void FORM_CC_FormClosing(object sender, FormClosingEventArgs e)
		{

		}
	}
}
