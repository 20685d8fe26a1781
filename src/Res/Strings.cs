using System.Collections.Generic;

namespace GardeLin.Res
{
    /// <summary>
    /// The program's string table, read by id: Strings.Instance.Get(id).
    /// </summary>
    internal sealed class Strings
    {
        public static readonly Strings Instance = new Strings();

        private readonly Dictionary<int, string> table = new Dictionary<int, string>
        {
            // recipients, item types (szTYPE; also folder-type aliases of AddFolder)
            { 150, ";\\s*" },
            { 786, "IPM.Appointment" },
            { 858, "IPM.Task" },
            { 876, "IPF.Task" },
            { 932, "IPM.Contact" },
            { 958, "IPF.Contact" },
            { 1066, "IPM.Activity" },
            { 1106, "IPM.StickyNote" },
            { 1200, "text/html" },
            // path separator of 7-Zip entry names; characters a Windows folder name may not hold
            { 1226, "\\" },
            { 1458, "\"" },
            { 1632, "\\" },
            { 1638, "<" },
            { 1644, ">" },
            { 1650, "/" },
            { 1656, ":" },
            { 1662, "*" },
            { 1668, "?" },
            { 1674, "|" },
            { 1680, "Exception caught in process: {0}" },
            // folder names and folder types (container classes)
            { 1748, "Contacts" },
            { 1768, "Tasks" },
            { 1788, "Calendar" },
            { 1806, "Inbox" },
            { 1820, "Deleted Items" },
            { 1836, "Junk Email" },
            { 1860, "Journal" },
            { 1876, "contacts" },
            { 1902, "contact" },
            { 1922, "calendar" },
            { 1942, "appointment" },
            { 1960, "IPF.Appointment" },
            { 1988, "journal" },
            { 2000, "IPF.Journal" },
            { 2020, "Notes" },
            { 2034, "IPF.StickyNote" },
            { 2066, "tasks" },
            { 2084, "IPF.Note" },
            { 2104, "To Do" },
            { 2132, "Diary" },
            { 2146, ";" },
            { 2152, "text/plain" },
            { 3518, "Sent" },
            { 3532, "Sent Items" },
            { 3562, "Spam" },
            { 3574, "Drafts" },
            { 3618, "Outbox" },
            { 3660, "Task" },
            { 3686, "Address Book" },
            { 3720, "Note" },
            { 3752, "Calendar" },
            { 3778, "Appointment" },
            // main window status texts
            { 7644, "Reading the OLM file, please wait..." },
            { 8378, "OLM file loaded." },
            { 12398, "Loading OLM file..." },
            { 12462, "The OLM file has been loaded successfully." },
            { 12548, "kernel32" },
            { 12568, "IsWow64Process" },
            { 12600, "\\7z64.dll" },
            { 12622, "\\7z.dll" },
            // parts of an archive folder path left out of the folder tree
            { 12640, "com.microsoft.__Messages" },
            { 12694, "Accounts\\" },
            { 12754, "\\\\" },
            // no licence is shipped
            { 12770, "" },
            { 18188, "OLM Files (*.olm)|*.olm" },
            { 18260, "OLM" },
            { 18270, ".olm" },
            // preview labels
            { 18698, "Creation Date: " },
            { 18734, "<br>" },
            { 18746, "Title: " },
            { 18766, "Text: " },
            { 18782, "\\preview.html" },
            { 18812, "Reminder Time: " },
            { 18848, "Completed Date Time: " },
            { 18896, "Name: " },
            { 18914, "Note: " },
            { 18932, "Plain Note: " },
            { 18962, "Due Date Time: " },
            { 18998, "Priority: " },
            { 19024, "Invitations Have Been Sent: " },
            { 19100, "Attendees: " },
            { 19146, "Organizer: " },
            { 19188, "Location: " },
            { 19228, "Allow New Time Proposal: " },
            { 19286, "Dismiss Time: " },
            { 19334, "End Time: " },
            { 19374, "End Time Zone: " },
            { 19424, "Free/Busy Status: " },
            { 19470, "Modified Date: " },
            { 19510, "Reminder Delta: " },
            { 19562, "Start Time: " },
            { 19606, "Reminder: " },
            { 19656, "Summary: " },
            { 19694, "Travel Time: " },
            { 19740, "Accept Status: " },
            { 19776, "Description: " },
            { 19822, "Start Time Zone: " },
        };

        public string Get(int id)
        {
            return table[id];
        }
    }
}
