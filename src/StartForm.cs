/*
 * Keeps the command-line arguments and, once the window is first shown, hands them to
 * StartUp().Start.
 */
using System;
using System.Windows.Forms;

namespace Dalnelio.WebFillerLite.Start
{
    public class StartForm : Form
    {
        private string[] m_args;

        public StartForm(string[] args)
        {
            m_args = args;
            Text = "WebFiller Lite";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new StartUp().Start(m_args);
        }
    }
}
