using System;
using System.Diagnostics;
using System.IO;
using System.Runtime;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Soldalio.AssetProcess
{
	static class Program
	{
		internal static AssetProcessTool Instance = null;

      /// <summary>
      /// Returns false only when the value needed writing and the write threw; startup then stops.
      /// </summary>
      private static bool SetJetRegKeys()
      {
         RegistryKey key = null;
         bool check = true;

         // Test for probe registry setting in HKLM x86 machine
         key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Excel\\");
         if(key != null)
         {
            // A missing value reads as 1, so it counts as needing a write; only an existing 0
            // skips it.
            int val = Convert.ToInt32(key.GetValue("TypeGuessRows", 1));

            // If the TypeGuessRows is 0, we are all cool
            if(val == 0)
               check = false;
         }
         else // Check for HKLM_WOW6432 probe regisltry setting
         {
            // The Wow6432Node key is read only when the direct key is absent.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\Jet\\4.0\\Engines\\Excel\\");
            if(key != null)
            {
               int val = Convert.ToInt32(key.GetValue("TypeGuessRows", 1));

               // If the TypeGuessRows is 0, we are all cool
               if(val == 0)
                  check = false;
            }
         }

         // We need to set registry values, write those that don't exist or aren't 0
         if(check)
         {
            // Try and open the HKLM key for x86 write access
            try
            {
               key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Excel\\", true);
               if(key != null)
               {
                  // Write the value as a DWORD (int)
                  key.SetValue("TypeGuessRows", 0, RegistryValueKind.DWord);
               }
               else // Try and open the HKLM key for x64 write access
               {
                  key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\Jet\\4.0\\Engines\\Excel\\", true);
                  if(key != null)
                  {
                     // Write the value as a DWORD (int)
                     key.SetValue("TypeGuessRows", 0, RegistryValueKind.DWord);
                  }
               }
            }
            catch(Exception)
            {
               MessageBox.Show("Could not write to registry, please contact Jordan to fix this.");
               return false;
            }
         }

         return true;
      }


		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

         if (args.Length > 0)
         {
            AssetProcessTool.CommandLineConfigOverride = args[0];
         }
         else
         {
            AssetProcessTool.CommandLineConfigOverride = String.Empty;
         }

         // Set the registry keys for MS Jet reader
         if(!SetJetRegKeys())
            return;

			// This code ensures that only a single instance of Asset Process is open at a time.
			bool createdNew;

			// Backslashes are replaced because a mutex name may not contain them outside a
			// namespace prefix; the name makes the limit one copy per install path.
			string exe_path = Application.ExecutablePath.Replace('\\', '_');

			// createdNew is false when another process already holds a mutex of this name, so this
			// process only shows a message.
			Mutex mutexed = new Mutex(true, exe_path, out createdNew);
			// Mono keeps a named mutex inside its process, so a lock on a file named after it
			// stands in for it between processes.
			FileStream instanceLock = null;
			try
			{
				instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), exe_path.Replace('/', '_') + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				instanceLock.Lock(0, 1);
			}
			catch (IOException)
			{
				createdNew = false;
			}
			if (createdNew)
			{
				Instance = new AssetProcessTool();
				Instance.Show();

				//loop for the thread spin time
				while (Instance.Created)
				{
					Application.DoEvents();

					// poll incoming messages
					Instance.PollExternalMessages();

					// Polls every 1 ms while processing runs so messages stay responsive, and
					// every 100 ms when idle to save CPU.
					if (Instance.Asset_Process_In_Progress())
					{
						Thread.Sleep(1);
					}
					else
					{
						// Need to yield incase something else is running
						Thread.Sleep(100);
					}
				}

				Application.ExitThread();
				// Closing the mutex after the loop lets a new copy start only once this window is
				// gone.
				mutexed.Close();
				instanceLock.Close();
			}
			else
			{
				MessageBox.Show(String.Format("Asset Process Tool at {0} is Already Running",
																			Application.ExecutablePath),
														"Asset Process Tool");
			}
		}
	}
}
