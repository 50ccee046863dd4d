/*
 * Ensures the Jet 4.0 Excel engine's TypeGuessRows value under HKEY_LOCAL_MACHINE is 0. It reads
 * the native key first and looks at the Wow6432Node key only when the native one is absent. Unless
 * a 0 was found, it tries a write to the same two keys, in the same order, with write access.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Soldalio.Tools
{
    public class JetInterface
    {
        /// <summary>
        /// JET 4.0 defaults the TypeGuessRows to 8, which causes problems with excel sheets and their first 8-198 rows that don't have actors and line numbers
        /// </summary>
        public static bool SetRegKeys()
        {
            RegistryKey key = null;
            Boolean needReg = true;

            key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Excel\\");
            if (key != null)
            {
                // The cast needs the value stored as a DWORD; only an exact 0 counts as already
                // set.
                int value = (int)key.GetValue("TypeGuessRows");
                if (value == 0)
                {
                    needReg = false;
                }
            }
            else
            {
                key = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\Jet\\4.0\\Engines\\Excel\\");

                if (key != null)
                {
                    int value = (int)key.GetValue("TypeGuessRows");
                    if (value == 0)
                    {
                        needReg = false;
                    }
                }
            }

            // needReg also stays true when neither key exists; the write then finds no key either,
            // and the method still returns true.
            if (needReg)
            {
                try
                {
                    // note: assumes administrator privileges
                    key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Excel\\", true);

                    if (key != null)
                    {
                        key.SetValue("TypeGuessRows", 0, RegistryValueKind.DWord);
                    }
                    else
                    {
                        key = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\Jet\\4.0\\Engines\\Excel\\", true);

                        if (key != null)
                        {
                            key.SetValue("TypeGuessRows", 0, RegistryValueKind.DWord);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only an exception while opening or writing yields false, with the message
                    // sent to the console.
                    Console.WriteLine(String.Format("Exception occurred opening sub key:\r\n{0}", e.Message));
                    return false;
                }
            }
            return true;
        }
    }
}
