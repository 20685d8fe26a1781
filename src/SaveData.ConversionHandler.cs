/*
 * Converts HTML to plain text and holds small string, tree-lookup and path helpers for the
 * SaveData form, along with its browse, back and closing handlers. The browse handler creates a
 * timestamped folder and stores it in DestinationDrive. getPSTPath later joins DestinationDrive
 * with DestinationStoreName and a running pstNumber to build each output file path, and records
 * that path in pstPath. The back and closing handlers share the thread and start fields: if the
 * thread is running they suspend it and clear start, and the back handler also sets CancelFlag
 * before closing. GetSourceTypeIndex maps a source name or file name to an integer index.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Text;
using System.IO;
using System.Management;
using MRG.Controls.UI;
using System.Xml.Linq;

namespace GardeLin
{
    public partial class SaveData : Form
    {
        // Convert html to text
        public static string ConvertHtmlToText(string source)
        {
            // Original line breaks become spaces and tabs are dropped, so every \r or \t later in
            // the text comes from converting markup; the script and style removal below depends on
            // this.
            var result = source
                .Replace("\r", " ")
                .Replace("\n", " ")
                .Replace("\t", string.Empty);

            // Without IgnoreCase this only touches lowercase tags, and it drops attributes, so "<
            // script src=x>" becomes "<script>".
            result = Regex.Replace(result,
                 @"<( )*(style|script)([^>])*>",
                 "<$2>");

            // The opening head tag is removed and the closing one becomes a carriage return.
            result = Regex.Replace(result,
                 @"<( )*head([^>])*>",
                 string.Empty,
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*(/)( )*head( )*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(<head>)([^(</head>)]*)",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            // Script blocks are cut in three steps: the opening tag is normalised to "<script>",
            // the closing tag becomes \r, then everything from "<script>" up to the next \r is
            // deleted. Because step one removed all original \r, that \r can only come from a
            // closing tag.
            result = Regex.Replace(result,
                 @"<( )*script([^>])*>",
                 "<script>",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*(/)( )*script( )*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(<script>)([^\r]*)",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            // The same three-step removal as for script, applied to style blocks.
            result = Regex.Replace(result,
                 @"<( )*style([^>])*>",
                 "<style>",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*(/)( )*style( )*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(<style>)([^\r]*)",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            // Table cells become tabs, while br, li and tr below become carriage returns. A
            // self-closing form such as "<br/>" does not match the br pattern and is removed later
            // with no line break.
            result = Regex.Replace(result,
                 @"<( )*td([^>])*>",
                 "\t",
                 RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                 @"<( )*br( )*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*li( )*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            // The div pattern, and the p pattern below, remove the tag outright; the p pattern
            // matches any tag name starting with p, such as "<pre>".
            result = Regex.Replace(result,
                 @"<( )*div([^>])*>",
                 string.Empty,
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*tr([^>])*>",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"<( )*p([^>])*>",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            // Every remaining tag is stripped before entities are decoded, so a "<" produced from
            // "&lt;" below survives as text.
            result = Regex.Replace(result,
                 @"<[^>]*>",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                 @"(&nbsp;)",
                 " ",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&#xA;)",
                 "\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&lt;)",
                 "<",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&#47;)",
                 "/",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&gt;)",
                 ">",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&#45;)",
                 "-",
                 RegexOptions.IgnoreCase);

            // Spaces after "<" or "/" are removed, which also affects ordinary text: "a / b"
            // becomes "a /b".
            result = Regex.Replace(result,
                 @"<( )*", "<",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(/)( )*", "/",
                 RegexOptions.IgnoreCase);

            // &amp; is decoded after the other entities and just before the catch-all below, so
            // "&amp;lt;" first becomes "&lt;" and is then deleted by that catch-all rather than
            // shown as "<".
            result = Regex.Replace(result,
                 @"(&amp;)",
                 "&",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 @"(&quot;)",
                 "\"",
                 RegexOptions.IgnoreCase);
            // Any named entity not decoded above, such as "&copy;", is dropped.
            result = Regex.Replace(result,
                 @"&[a-z]+;",
                 string.Empty,
                 RegexOptions.IgnoreCase);

            // These passes remove spaces between break characters, so "\r   \r" becomes "\r\r",
            // then collapse tabs between or after carriage returns: "\r\t\t\r" becomes "\r\r" and
            // "\r\t\t\tx" becomes "\r\tx".
            result = Regex.Replace(result,
                 "(\r)( )+(\r)",
                 "\r\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 "(\t)( )+(\t)",
                 "\t\t",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 "(\t)( )+(\r)",
                 "\t\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 "(\r)( )+(\t)",
                 "\r\t",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 "(\r)(\t)+(\r)",
                 "\r\r",
                 RegexOptions.IgnoreCase);
            result = Regex.Replace(result,
                 "(\r)(\t)+",
                 "\r\t",
                 RegexOptions.IgnoreCase);

            string RootHtmlTag = "<html>";
            string RootBodyTag = "<body>";
            for (int i = 0; i < result.Length; i++)
            {
                result = result.Replace(RootHtmlTag, "<html>");
                result = result.Replace(RootBodyTag, "<body");
                RootHtmlTag += "<html";
                RootBodyTag += "</body>";
            }
            return result;
        }

        // Exclude all special character from data
        public string RemoveSpecialCharacters(string str)
        {
            // Keeps only ASCII letters, digits and underscores, so "Inbox (2)!" becomes "Inbox2";
            // null input throws ArgumentNullException.
            return Regex.Replace(str, "[^a-zA-Z0-9_]+", "", RegexOptions.Compiled);
        }

        private string DecodeBase64(string encodedText)
        {
            // Throws FormatException when the input is not valid Base64; the bytes are read as
            // UTF-8.
            byte[] decodedBytes = System.Convert.FromBase64String(encodedText);
            return System.Text.Encoding.UTF8.GetString(decodedBytes);
        }

        /// <summary>
        /// Returns the text of the first element of an object array, or an empty string for null. A
        /// non-array value throws InvalidCastException, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string GetFirstItemText(object value)
        {
            if (value == null)
            {
                return "";
            }
            return ((object[])value)[0].ToString();
        }

        /// <summary>
        /// Depth-first search that returns the first node whose FullPath equals path, checking each
        /// node before its children. FullPath joins node texts with the TreeView's PathSeparator,
        /// so path must use that separator. Returns null when nothing matches or the collection is
        /// empty.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode result = null;
            foreach (TreeNode treeNode in nodes)
            {
                if (treeNode.FullPath == path)
                {
                    return treeNode;
                }
                if (treeNode.Nodes.Count > 0)
                {
                    result = GetNodeFromPath(treeNode.Nodes, path);
                }
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        // Browse Button
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            DialogResult dialogResult = folderBrowserDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Nothing changes if the dialog is cancelled; on OK a new subfolder named after
                // the current time is created under the chosen folder.
                this.DestinationDrive = folderBrowserDialog.SelectedPath;
                // The timestamp format depends on the current culture; slashes, colons and spaces
                // are removed and dashes and dots become underscores, so the result can serve as a
                // folder name. DestinationDrive ends with a backslash.
                string date = DateTime.Now.ToString();
                date = date.Replace("/", "");
                date = date.Replace(":", "");
                date = date.Replace(" ", "");
                date = date.Replace("-", "_");
                date = date.Replace(".", "_");
                this.DestinationDrive = this.DestinationDrive + "\\" + date + "\\";
                Directory.CreateDirectory(this.DestinationDrive);
                txtDestination.Text = this.DestinationDrive;
            }
        }

        // Method for Create & Get PST Path
        public string getPSTPath(string SelectedFolder)
        {
            // With numbering on, emoji markers are stripped from the store name and the counter is
            // appended and then incremented, so with DestinationStoreName "Inbox" and pstNumber 3
            // the name is "Inbox_3" and the next call gives "Inbox_4".
            if (chkNumberPstName.Checked)
            {
                this.pstStoreName = this.DestinationStoreName;
                this.pstStoreName = this.pstStoreName.Replace("🗑️", "");
                this.pstStoreName = this.pstStoreName.Replace("📂", "");
                this.pstStoreName = this.pstStoreName + "_" + this.pstNumber.ToString();
                this.pstNumber++;
            }
            else
            {
                this.pstStoreName = this.DestinationStoreName;
            }
            string text = this.DestinationDrive + "\\" + this.pstStoreName + ".pst";
            // If that file already exists, a timestamp with slashes, backslashes, dots and colons
            // removed is appended to the name; spaces in the timestamp are kept here, unlike in
            // the browse handler.
            if (File.Exists(text))
            {
                string date;
                date = DateTime.Now.ToString();
                date = date.Replace("/", "");
                date = date.Replace("\\", "");
                date = date.Replace(".", "");
                date = date.Replace(":", "");
                text = this.DestinationDrive + "\\" + this.pstStoreName + date + ".pst";
            }
            // The path is stored in the pstPath field as well as returned.
            pstPath = text;
            return text;
        }

        //  "Back" Button	
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing happens only when the user confirms; "No" leaves the export running.
            DialogResult dialogResult = MessageBox.Show("Exporting is still going on do you want to stop the process?", pd.pd_title, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // CancelFlag is set before the thread is touched; any exception from checking or
                // suspending the thread is ignored so the form still closes.
                CancelFlag = 1;
                try
                {
                    if (thread != null && thread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString())
                    {
                        thread.Suspend();
                        start = null;
                    }
                }
                catch
                {
                }
                // Closing raises FormClosing; by then a suspended thread no longer reports
                // Running, so that handler skips it.
                base.Close();
            }
        }

        /// <summary>
        /// Runs on every close, including the title-bar close button, and suspends a running thread
        /// the same way, but does not set CancelFlag or cancel the close.
        /// </summary>
        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (thread != null && thread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString())
                {
                    thread.Suspend();
                    start = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Branches are checked in order and the first match wins, so the file-name tests can
        /// override later names: sourceName "Gmail" with txtfilename "mail.pst" returns 2 from the
        /// MSG branch, not 8. Contains is case-sensitive. Several names return 10, the same as the
        /// final default for any unknown name.
        /// </summary>
        private int GetSourceTypeIndex(string sourceName, string txtfilename)
        {
            int result = 0;
            if (sourceName == this.ProductName)
            {
                result = 0;
            }
            else if (sourceName == "Imap" || sourceName == "Pop")
            {
                result = 3;
            }
            else if (sourceName == "NSF" || sourceName == "Notes")
            {
                result = 10;
            }
            else if (sourceName == "MBOX")
            {
                result = 9;
            }
            else if (sourceName == "Thunderbird")
            {
                result = 7;
            }
            else if (sourceName == "Lotus Touch Note")
            {
                result = 5;
            }
            else if (sourceName == "OST")
            {
                result = 10;
            }
            else if (sourceName == "EMLX")
            {
                result = 4;
            }
            else if (sourceName == "MSG Files" || txtfilename.Contains(".msg") || txtfilename.Contains(".pst"))
            {
                result = 2;
            }
            else if (sourceName == "EMl Files" || txtfilename.Contains(".eml") || txtfilename.Contains(".emlx"))
            {
                result = 1;
            }
            else if (sourceName == "Gmail" || txtfilename.Contains("GMail") || txtfilename.Contains("Gmail"))
            {
                result = 8;
            }
            else if (sourceName == "EML File" || txtfilename.Contains("- Log") || txtfilename.Contains("(Jun_") || txtfilename.Contains("(May_"))
            {
                result = 6;
            }
            else if (sourceName == "IMAP Incremental")
            {
                result = 10;
            }
            else if (sourceName == "CSV" || sourceName == "IMAP Backup" || sourceName == "IMAP Backup2" || txtfilename.Contains("IMAP Backup Log") || txtfilename.Contains("(Incremental)"))
            {
                result = 9;
            }
            else if (sourceName == "Exchange PST")
            {
                result = 10;
            }
            else if (sourceName == "Exchange")
            {
                result = 10;
            }
            else if (sourceName == "Exchange Online")
            {
                result = 10;
            }
            else
            {
                result = 10;
            }
            return result;
        }
    }
}
