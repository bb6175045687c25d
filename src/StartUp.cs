/*
 * Parses the command line into ApplicationArguments, starts WebFillerLite.exe from the parent of
 * the startup folder with the parsed options rebuilt as switches, then exits this process.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalnelio.WebFillerLite.Utilities;
using Dalnelio.WebFillerLite.Contract;
using System.IO;
using System.Diagnostics;

namespace Dalnelio.WebFillerLite.Start
{
    public class StartUp
    {
        private ApplicationArguments m_arguments;

        public void Start(string[] args)
        {
            m_arguments = new ApplicationArguments();
            // Null args skip parsing and keep the defaults. A parse failure ends the process
            // inside DisplayFatalError, so StartWebFiller is not reached.
            if ((args != null) && (!Parser.ParseArgumentsWithUsage(args, m_arguments)))
            {
                DisplayFatalError("Invalid command-line arguments");
            }

            StartWebFiller();
            Environment.Exit(0);
        }


        private void StartWebFiller()
        {
            DirectoryInfo startPath = new DirectoryInfo(Application.StartupPath);
            string webfillerPath = Path.Combine(startPath.Parent.FullName, "WebFillerLite.exe");

            Process process = new Process();
            process.StartInfo.FileName = webfillerPath;
            StringBuilder arguments = new StringBuilder();

            if (!string.IsNullOrEmpty(m_arguments.RequestPath))
            {
                // The trailing space separates this switch from any that follow. -Test is appended
                // last and has none.
                arguments.AppendFormat("-R:\"{0}\" ", EscapeArgument(m_arguments.RequestPath));
            }
            if (m_arguments.Debug)
            {
                arguments.Append("-Debug ");
            }
            if (m_arguments.Test)
            {
                arguments.Append("-Test");
            }
            process.StartInfo.Arguments = arguments.ToString();
            process.Start();
        }


        private static string EscapeArgument(string value)
        {
            // Doubles any backslashes that come before a quote and escapes the quote, so a"b
            // becomes a\"b and x\" becomes x\\\".
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote added in
            // StartWebFiller, so C:\dir\ becomes C:\dir\\.
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }


        private void DisplayFatalError(string error)
        {
            string message = "A fatal error has occured. The application will now close.\n\n" + error;
            MessageBox.Show(message, "WebFiller - Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Environment.Exit(0);
        }
    }
}
