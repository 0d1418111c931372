// Stand-in for the Windows Mobile device: its Pocket Outlook contact store, read from
// Contacts.txt (a contact a line: name, then values, tab-separated), and its contact picker.
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>
    /// Imitates Pocket Outlook contacts with string arrays read from Contacts.txt, unlike the real
    /// store of Contact objects; the picker lists one row per contact value and, on Enter, returns
    /// that value and the contact's name.
    /// </summary>
    public enum ContactProperty
    {
        All
    }

    public class ContactCollection : System.Collections.Generic.List<string[]>
    {
    }

    public class ContactFolder
    {
        public ContactCollection Items = new ContactCollection();
    }

    public class OutlookSession
    {
        public ContactFolder Contacts = new ContactFolder();

        public OutlookSession()
        {
            if (File.Exists("Contacts.txt"))
            {
                foreach (string line in File.ReadAllLines("Contacts.txt"))
                {
                    Contacts.Items.Add(line.Split('\t'));
                }
            }
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.WindowsMobile.Forms
{
    public class ChooseContactDialog : Form
    {
        public bool HideNew;
        public bool ChooseContactOnly;
        public ContactProperty[] RequiredProperties;
        public string SelectedPropertyValue;
        public string SelectedContactName;
        ListBox Lines = new ListBox();

        public ChooseContactDialog()
        {
            Text = "Choose Contact";
            Lines.Dock = DockStyle.Fill;
            foreach (string[] contact in new OutlookSession().Contacts.Items)
            {
                for (int i = 1; i < contact.Length; i++)
                {
                    Lines.Items.Add(contact[i] + "\t" + contact[0]);
                }
            }
            Lines.KeyDown += Lines_KeyDown;
            Controls.Add(Lines);
        }

        void Lines_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Lines.SelectedItem != null)
            {
                string[] line = ((string)Lines.SelectedItem).Split('\t');
                SelectedPropertyValue = line[0];
                SelectedContactName = line[1];
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
