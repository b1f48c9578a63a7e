/*
 * Supplies Office with the ribbon's XML markup by reading an embedded assembly resource, and keeps
 * the IRibbonUI passed in when the ribbon loads.
 */
using System;
using System.IO;
using Microsoft.Office.Core;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RibbonAddIn
{
    [ComVisible(true)]
    public class Ribbon : IRibbonExtensibility
    {
        IRibbonUI ribbon;

        public Ribbon()
        {

        }

        /// <summary>
        /// The ribbon ID is ignored, so every request gets the same embedded markup.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("RibbonAddIn.Ribbon.xml");
        }

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        /// <summary>
        /// Compares each manifest resource name with a case-insensitive ordinal match and returns
        /// the full text of the first match; if no name matches, it returns null.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }

                }
            }

            return null;
        }
    }
}
