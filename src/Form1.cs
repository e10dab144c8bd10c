/*
 * Replaces every occurrence of one text with another in files on disk, driven from a form. Browse
 * fills ListBox1 with the file names of one chosen folder and scans them in list order for the
 * first "//CaliberRM" marker, putting the text after its "@" up to the next "/" into Txt_old. With
 * CheckBox1 ticked, cmd_Change rewrites only the listed files under Txt_path. Unticked, Button2
 * walks the whole folder tree from Txt_path, and for each folder getdirchgfile refills ListBox1
 * before updatefiles reads it, so the list is state shared by those two methods. Both paths read
 * the search and replacement text from Txt_old and Txt_new at the time of the click.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Together_Chg_Server
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Form1_Load is subscribed but its body is empty, so loading does nothing beyond
            // InitializeComponent.
            Load += Form1_Load;
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads each listed file whole and writes it back with every occurrence replaced, but only
        /// when it contains Txt_old. The match is case-sensitive, and InStr returns a 1-based
        /// position or 0. Files without a match are not touched.
        /// </summary>
        private void cmd_Change_Click(object sender, EventArgs e)
        {
            try
            {
                string FLines;
                string SrchStr = Txt_old.Text;
                int LCntr;
                int SrchElem;
                string Newstr;
                string FName;
                StreamReader DReader;
                StreamWriter DFile;
                string LNewStr = Txt_new.Text;

                // The & evaluates both sides, and both boxes must hold text, so an empty search
                // string never reaches InStr or Replace.
                if (Txt_new.Text.Length > 0 & Txt_old.Text.Length > 0)
                {
                    for (LCntr = 0; LCntr <= ListBox1.Items.Count - 1; LCntr++)
                    {
                        // The list holds bare names, so the full path is rebuilt from the current
                        // Txt_path text, which is not the browsed folder if the box was edited
                        // since.
                        FName = Txt_path.Text + "\\" + ListBox1.Items[LCntr];
                        Debug.Print(FName);
                        DReader = new StreamReader(FName);
                        FLines = DReader.ReadToEnd();
                        Debug.Print(FLines.Length.ToString());
                        DReader.Close();
                        SrchElem = Strings.InStr(FLines, SrchStr, CompareMethod.Binary);

                        if (SrchElem > 0)
                        {
                            // A start of 1 and a count of -1 make Replace change every occurrence
                            // in the whole text. For example, "a@h1/ b@h1/" with h1 replaced by h2
                            // gives "a@h2/ b@h2/".
                            Newstr = Strings.Replace(FLines, SrchStr, LNewStr, 1, -1, CompareMethod.Binary);
                            Debug.Print(Newstr.Length.ToString());
                            // This StreamWriter constructor overwrites the existing file with the
                            // new text.
                            DFile = new StreamWriter(FName);
                            DFile.Write(Newstr);
                            DFile.Close();
                        }
                    }

                    Interaction.MsgBox("Operation Complete", MsgBoxStyle.OkOnly);
                }
                else
                {
                    Interaction.MsgBox("No server specified !!", MsgBoxStyle.OkOnly);
                }
            }
            catch (Exception)
            {
                // Any exception ends the loop at that file. Files already rewritten stay changed,
                // and later ones are not processed.
                Interaction.MsgBox("A problem has occurred with selected files", MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// Lists only the top-level files of the chosen folder, not its subfolders.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            int LCntr;
            System.IO.DirectoryInfo folder;
            int SrchElem;
            string FLines;
            System.IO.FileInfo[] folderfiles;
            bool chkfound;

            try
            {
                // The dialog result is not checked, so after Cancel the previously selected path,
                // initially the designer's default, is listed.
                FolderBrowserDialog1.ShowDialog();
                Txt_path.Text = FolderBrowserDialog1.SelectedPath;
                folder = new System.IO.DirectoryInfo(Txt_path.Text);

                folderfiles = folder.GetFiles("*");
                ListBox1.Items.Clear();

                // UBound gives Length - 1, so an empty folder gives -1 and nothing is added.
                for (LCntr = 0; LCntr <= Information.UBound(folderfiles, 1); LCntr++)
                {
                    ListBox1.Items.Add(folderfiles[LCntr].Name);
                }

                LCntr = 0;
                chkfound = false;

                if (ListBox1.Items.Count > 0)
                {
                    // Stops at the first file, in GetFiles order, that contains the marker, or
                    // after the last file.
                    do
                    {
                        string FName = Txt_path.Text + "\\" + ListBox1.Items[LCntr];
                        Debug.Print(FName);
                        StreamReader DReader = new StreamReader(FName);
                        FLines = DReader.ReadToEnd();
                        DReader.Close();
                        SrchElem = Strings.InStr(FLines, "//CaliberRM", CompareMethod.Binary);

                        if (SrchElem > 0)
                        {
                            int SrchAt = Strings.InStr(Strings.Mid(FLines, SrchElem), "@", CompareMethod.Binary);
                            // If no "/" follows, SrchSlash is 0, Mid gets a length of -1 and
                            // throws, and control lands in the catch below.
                            int SrchSlash = Strings.InStr(Strings.Mid(FLines, SrchElem + SrchAt), "/", CompareMethod.Binary);
                            // The host is the text after the first "@" following "//CaliberRM" up
                            // to the next "/". Example: "//CaliberRM x@host:20000/p" gives
                            // SrchAt = 2, so Mid starts at the "h" and SrchSlash - 1 = 10
                            // characters yields "host:20000".
                            Txt_old.Text = Strings.Mid(FLines, SrchElem + SrchAt, SrchSlash - 1);
                            DReader.Close();
                            chkfound = true;
                        }

                        LCntr += 1;
                    } while (!(chkfound || LCntr >= ListBox1.Items.Count));
                }
                else
                {
                    Interaction.MsgBox("No files to process!!", MsgBoxStyle.OkOnly);
                }

                // Txt_old is not cleared before the scan. When no file has the marker, it keeps
                // any earlier value, and this message appears only if it is empty.
                if (Operators.CompareString(Txt_old.Text, "", false) == 0)
                    Interaction.MsgBox("Server Info cannot be found!!", MsgBoxStyle.OkOnly);
            }
            catch (Exception)
            {
                Interaction.MsgBox("A problem has occurred with the selected Files", MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// getdirchgfile handles its own errors, so the completion message shows even when folders
        /// or files failed.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            getdirchgfile(Txt_path.Text);
            Interaction.MsgBox("Operation Complete", MsgBoxStyle.OkOnly);
        }

        /// <summary>
        /// Each recursion level has its own catch. A failure in one subfolder shows "Invalid path!"
        /// and ends that level, while the caller goes on with its remaining subfolders. An empty
        /// Txt_path makes DirectoryInfo throw at the top level.
        /// </summary>
        public void getdirchgfile(string dirpath)
        {
            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(dirpath);

                System.IO.FileInfo[] folderfiles = dir.GetFiles("*");
                // ListBox1 is refilled for each folder because updatefiles takes its file
                // names from the list. This step must stay before the updatefiles call.
                ListBox1.Items.Clear();
                for (int LCntr = 0; LCntr <= Information.UBound(folderfiles, 1); LCntr++)
                {
                    ListBox1.Items.Add(folderfiles[LCntr].Name);
                }
                updatefiles(dir.FullName);

                // This recurses into every subfolder, at every depth.
                foreach (System.IO.DirectoryInfo dirF in dir.GetDirectories())
                {
                    Debug.Print(dirF.FullName);
                    getdirchgfile(dirF.FullName);
                }
            }
            catch (Exception)
            {
                Interaction.MsgBox("Invalid path!", MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// Performs the same replacement as cmd_Change_Click, but builds file paths from the
        /// dirpath argument instead of Txt_path, so it serves whichever folder getdirchgfile passes
        /// in.
        /// </summary>
        public void updatefiles(string dirpath)
        {
            try
            {
                string SrchStr = Txt_old.Text;
                int LCntr;
                int SrchElem;
                string Newstr;
                string FName;
                StreamReader DReader;
                StreamWriter DFile;
                string LNewStr = Txt_new.Text;

                // If either text box is empty, the message shows once per folder, because
                // updatefiles is called for each one.
                if (Txt_new.Text.Length > 0 & Txt_old.Text.Length > 0)
                {
                    for (LCntr = 0; LCntr <= ListBox1.Items.Count - 1; LCntr++)
                    {
                        FName = dirpath + "\\" + ListBox1.Items[LCntr];
                        Debug.Print(FName);
                        DReader = new StreamReader(FName);
                        string FLines = DReader.ReadToEnd();
                        Debug.Print(FLines.Length.ToString());
                        DReader.Close();
                        SrchElem = Strings.InStr(FLines, SrchStr, CompareMethod.Binary);

                        if (SrchElem > 0)
                        {
                            Newstr = Strings.Replace(FLines, SrchStr, LNewStr, 1, -1, CompareMethod.Binary);
                            Debug.Print(Newstr.Length.ToString());
                            DFile = new StreamWriter(FName);
                            DFile.Write(Newstr);
                            DFile.Close();
                        }
                    }
                }
                else
                {
                    Interaction.MsgBox("No server specified !!", MsgBoxStyle.OkOnly);
                }
            }
            catch (Exception)
            {
                // An error here ends only this folder's remaining files; getdirchgfile still goes
                // on to the subfolders.
                Interaction.MsgBox("A problem has occurred with selected files", MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// Switches between the two modes. Ticked enables the list-based Change button and the list
        /// and disables the recursive button; unticked does the reverse, which matches the
        /// designer's starting state.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox1.Checked)
            {
                Button2.Enabled = false;
                cmd_Change.Enabled = true;
                ListBox1.Enabled = true;
            }
            else
            {
                Button2.Enabled = true;
                cmd_Change.Enabled = false;
                ListBox1.Enabled = false;
            }
        }
    }
}
