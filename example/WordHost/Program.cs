// The host's part, as Word and the VSTO runtime do it: a new Word, the add-in constructed through
// the VSTO factory and started, its ribbon created and shown in Word's window (stand-ins, see stubs/).
using System;
using System.ComponentModel.Design;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Word;
using RibbonAddIn;

namespace WordHost
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms and the file dialog the add-in opens need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(Start());
        }

        public static WordWindow Start()
        {
            var application = new Application();
            var services = new ServiceContainer();
            // Registered before the add-in is constructed and started, so lookups by type find
            // this Word.
            services.AddService(typeof(Application), application);
            IEntryPoint addIn = new ThisAddIn(new ApplicationFactory(), services);
            addIn.Initialize();
            // The ribbon's Load runs only once the window loads, after Initialize.
            return new WordWindow(application, new MainRibbon());
        }
    }
}
