/*
 * Shows a Pocket Outlook contact picker and writes the chosen property value and contact name to a
 * file in the executable's folder, or a fixed marker if the picker is cancelled.
 */
using System;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;
using System.IO;
using System.Reflection;

namespace SmartDeviceProject3
{
    static class ContactExporter
    {
        static void Main()
        {
            OutlookSession Session = new OutlookSession();
            ContactCollection Contacts = Session.Contacts.Items;

            string DirectoryStr;
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                string exePath = asm.GetModules()[0].FullyQualifiedName;
                DirectoryStr = Path.GetDirectoryName(exePath);
            }

            // Adds a trailing backslash so the appended file name lands inside the folder.
            if (!DirectoryStr.EndsWith("\\"))
            {
                DirectoryStr += "\\";
            }

            // The file is created or overwritten before the picker opens, so a cancelled pick
            // still leaves a file.
            TextWriter tw = new StreamWriter(DirectoryStr + "OutlooK_Contact.dat");
            Microsoft.WindowsMobile.Forms.ChooseContactDialog 
            Dialog2 = new Microsoft.WindowsMobile.Forms.ChooseContactDialog();
            Dialog2.HideNew = true;
            Dialog2.ChooseContactOnly = false;
            Dialog2.RequiredProperties = new ContactProperty[] {ContactProperty.All};


            // Any result other than Cancel counts as a selection.
            if (Dialog2.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                // Writes the property value first, then the contact name on the next line.
                tw.WriteLine(Dialog2.SelectedPropertyValue + System.Environment.NewLine
                    + Dialog2.SelectedContactName);
            }
            else
            {
                tw.WriteLine("No_data!");
            }
            tw.Close();
            Session.Dispose();
            System.Windows.Forms.Application.Exit();
        }
    }
}
