/*
 * Starts the application. It appends the command-line arguments to zenvelialog.txt in the working
 * directory, then picks the first window based on them. A single argument naming an existing file
 * opens FrmSendTarazeMoenCustomer as a modal dialog; any other input runs FrmMain with the
 * arguments.
 */
using AutoUpdaterDotNET;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZenveLia
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)

        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            File.AppendAllLines("zenvelialog.txt",args);
            // With zero or several arguments this block is skipped and FrmMain runs below.
            if (args.Length == 1)
            {
                if (File.Exists(args[0]))
                {
                    FrmSendTarazeMoenCustomer frm = new FrmSendTarazeMoenCustomer();

                    // Shown with ShowDialog instead of Application.Run, and the process ends when
                    // it closes.
                    frm.ShowDialog();
                    return;
                }
                else
                {
                    Application.Run(new FrmMain(args));

                    return;
                }
            }
            Application.Run(new FrmMain(args));
        }

    }
}
