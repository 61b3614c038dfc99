/*
 * Static helpers for a Windows Forms app: formatting bytes as hex text, showing an information
 * box, turning a contactless reader's error byte into a readable message, and opening a URL.
 * GetDefaultBrowser reads the registered HTTP open command from the registry and strips it to an
 * executable path; OpenLink uses that path, or the URL alone when none is found, to start a
 * process. The helpers share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.Runtime.InteropServices;

namespace VisitorManagementSystem
{
    class MyRoutine
    {
        public static string FuncByteAsString(byte[] tmpbytes)
        {
            // Builds the text by repeated concatenation, each byte as two uppercase hex digits
            // plus a space: {0x0A, 0xFF} gives "0A FF " with a trailing space, and an empty array
            // gives an empty string. A null array throws when Length is read.
            string strTemp = string.Empty;
            for (int ctr = 0; ctr < tmpbytes.Length; ctr++)
                strTemp = strTemp + string.Format("{0:X2}", tmpbytes[ctr]) + " ";
            return strTemp;
        }

        public static void FuncShowInfoMsg(string str, string title)
        {
            // Shows a modal box with a single OK button and the Asterisk icon, returning once it
            // is closed.
            System.Windows.Forms.MessageBox.Show(str, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        #region ACR122
        public enum KEYTYPES
        {
            ACR122_KEYTYPE_A = 0x60,
            /// <summary>
            /// Takes the next enum value after A, so it equals 0x61.
            /// </summary>
            ACR122_KEYTYPE_B,
        }


        #endregion

        #region NXP_PN532

        public static string GetContactLessCardErrMsg(byte errByte)
        {
            // Only listed codes get their own text; gaps such as 9, 12, 15 and 17, and anything
            // above 46, fall to the default message.
            switch (errByte)
            {
                case 0: return "No Error.";
                case 1: return "Time Out, the target has not answered";
                case 2: return "A CRC error has been detected by the contactless UART";
                case 3: return "A Parity error has been detected by the contactless UART";
                case 4: return "During a MIFARE anticollision/select operation, an erroneous Bit Count has been detected.";
                case 5: return "Framing error during MIFARE operation.";
                case 6: return "An abnormal bit-collision has been detected during bit wise anticollision at 106 kbps.";
                case 7: return "Communication buffer size insufficient.";
                case 8: return "RF Buffer overflow has been detected by the contactless UART (bit BufferOvfl of the register CL_ERROR).";
                case 10: return "In active communication mode, the RF field has not been switched on in time by the counterpart (as defined in NFCIP-1 standard).";
                case 11: return "RF Protocol error (cf. reference [4], description of the CL_ERROR register).";
                case 13: return "Temperature error: the internal temperature sensor has detected overheating, and therefore has automatically switched off the antenna drivers.";
                case 14: return "Internal buffer overflow.";
                case 16: return "Invalid parameter (range, format, …).";
                case 18: return "DEP Protocol: The the PN532 configured in target mode does not support the command received from the initiator (the command received is not one of the following: ATR_REQ, WUP_REQ, PSL_REQ, DEP_REQ, DSL_REQ, RLS_REQ, ref. [1]).";
                case 19: return "DEP Protocol / Mifare / ISO/IEC 14443-4: The data format does not match to the specification.";
                case 20: return "Mifare: Authentication error.";
                case 35: return "ISO/IEC 14443-3: UID Check byte is wrong.";
                case 37: return "DEP Protocol: Invalid device state, the system is in a state which does not allow the operation.";
                case 38: return "Operation not allowed in this configuration (host controller interface).";
                case 39: return "This command is not acceptable due to the current context of the PN532 (Initiator vs. Target, unknown target number, Target not in the good state, …).";
                case 41: return "The the PN532 configured as target has been released by its initiator.";
                case 42: return "The PN5321 and ISO/IEC 14443-3B only: the ID of the card does not match, meaning that the expected card has been exchanged with another one..";
                case 43: return "The PN5321 and ISO/IEC 14443-3B only: the card previously activated has disappeared..";
                case 44: return "Mismatch between the NFCID3 initiator and the NFCID3 target in DEP 212/424 kbps passive..";
                case 45: return "An over-current event has been detected.";
                case 46: return "NAD missing in DEP frame.";
                default: return "Undocumented Error.";
            }

        }

        #endregion


        /// <summary>
        /// Gets the path of the default browser..
        /// </summary>
        public static string GetDefaultBrowser()
        {
            // Stays null when the registry key is missing, which OpenLink treats as no browser
            // found.
            string browser = null;
            // Opens the key read-only; its default value, the one with the empty name, is read
            // below.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command");
            if (key != null)
            {
                browser = (string)key.GetValue("");
                key.Close();
                // These two Remove calls keep only the text between the first pair of double
                // quotes, which is the executable path. For example, "\"C:\\b.exe\" -- \"%1\""
                // becomes C:\b.exe. An unquoted path ends at the first space.
                if (browser.TrimStart().StartsWith("\""))
                {
                    browser = browser.Remove(0, browser.IndexOf("\"") + 1);
                    browser = browser.Remove(browser.IndexOf("\""));
                }
                else
                    browser = browser.TrimStart().Split(' ')[0];
                // Removes whitespace left around the path after either branch.
                browser = browser.Trim();
            }
            return browser;
        }

        /// <summary>
        /// Open a default browser..
        /// </summary>
        /// <param name="arg">URL address</param>
        public static void OpenLink(string arg)
        {
            Process proc = new System.Diagnostics.Process();
            // Asks for no console window for the started process.
            proc.StartInfo.CreateNoWindow = true;
            string browser = MyRoutine.GetDefaultBrowser();
            // The URL is passed as a command-line argument to the browser executable; with no
            // browser registered, the URL itself is opened through its shell file association.
            proc.StartInfo.FileName = browser ?? arg;
            // Arguments stay empty in the fallback case, since the URL is already the file name
            // there and would otherwise be passed twice.
            if (browser != null) proc.StartInfo.Arguments = arg;
            // Start is not guarded, so any failure to launch reaches the caller as an exception.
            proc.Start();
        }

    }
}
