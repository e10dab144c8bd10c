/*
 * Starts the Windows Forms program: Main hands its arguments to the one shared MyApplication held
 * by MyProject, whose OnCreateMainForm supplies a new Form1 as main form, and the process ends
 * once that form closes.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace Together_Chg_Server.My
{
    internal static class MyProject
    {
        /// <summary>
        /// Created once and shared, so Main and tests run the same instance.
        /// </summary>
        private static readonly MyApplication application = new MyApplication();

        internal static MyApplication Application
        {
            get { return application; }
        }
    }

    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            // Each launch runs separately; a second start is not forwarded to the first.
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new Form1();
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }
    }
}
