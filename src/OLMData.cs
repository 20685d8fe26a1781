using System.Collections.Generic;
using System.Windows.Forms;
using SevenZip;

namespace GardeLin
{
	/// <summary>
	/// One row of the item list: an item of a folder with its kind and its data
	/// </summary>
	public class clsMessageHeader
	{
		/// <summary>
		/// Kind of the item
		/// </summary>
		public string szTYPE { get; set; }

		/// <summary>
		/// Subject shown in the list
		/// </summary>
		public string szSubject { get; set; }

		/// <summary>
		/// Number of the item in the list
		/// </summary>
		public int no { get; set; }

		/// <summary>
		/// Data of a note item
		/// </summary>
		public NoteInfoData noteInfoData { get; set; }

		/// <summary>
		/// Data of a task item
		/// </summary>
		public TaskInfoData taskInfoData { get; set; }

		/// <summary>
		/// Data of a calendar item
		/// </summary>
		public AppointmentInfoData appointmentInfoData { get; set; }

		/// <summary>
		/// Data of a contact item
		/// </summary>
		public ContactInfoData contactInfoData { get; set; }
	}

	/// <summary>
	/// A folder of the folder tree with its kind
	/// </summary>
	public class clsFolderList
	{
		/// <summary>
		/// Full path of the tree node
		/// </summary>
		public string FullPath { get; set; }

		/// <summary>
		/// Kind of the folder
		/// </summary>
		public string type { get; set; }

		/// <summary>
		/// Node of the folder tree
		/// </summary>
		public TreeNode TreeNode { get; set; }
	}

	/// <summary>
	/// A folder entry of the archive
	/// </summary>
	public class OLMFolderInfo
	{
		/// <summary>
		/// Path of the folder in the archive ('\' as separator)
		/// </summary>
		public string FolderPath { get; set; }

		/// <summary>
		/// Archive entry of the folder
		/// </summary>
		public ArchiveFileInfo entry { get; set; }

		/// <summary>
		/// Path of the folder in the folder tree
		/// </summary>
		public string FolderTreePath { get; set; }

		/// <summary>
		/// Node of the folder tree
		/// </summary>
		public TreeNode TreeNode { get; set; }
	}

	/// <summary>
	/// A file entry of the archive
	/// </summary>
	public class OLMFileInfo
	{
		/// <summary>
		/// Path of the file in the archive ('\' as separator)
		/// </summary>
		public string FullFilePath { get; set; }

		/// <summary>
		/// Archive entry of the file
		/// </summary>
		public ArchiveFileInfo entry { get; set; }

		/// <summary>
		/// Name of the file without its folder
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Path of the folder holding the file
		/// </summary>
		public string FolderPath { get; set; }
	}

	/// <summary>
	/// An address element (emailAddress, contactEmailAddress, ...) of an address list
	/// </summary>
	public class OLMEmailAddress
	{
		/// <summary>
		/// E-mail address
		/// </summary>
		public string OPFContactEmailAddressAddress { get; set; }

		/// <summary>
		/// Display name
		/// </summary>
		public string OPFContactEmailAddressName { get; set; }
	}

	/// <summary>
	/// A messageAttachment element of a message
	/// </summary>
	public class OLMAttachmentInfo
	{
		/// <summary>
		/// File name of the attachment
		/// </summary>
		public string OPFAttachmentName { get; set; }

		/// <summary>
		/// MIME type of the attachment
		/// </summary>
		public string OPFAttachmentContentType { get; set; }

		/// <summary>
		/// Path of the attachment file inside the archive
		/// </summary>
		public string OPFAttachmentURL { get; set; }

		/// <summary>
		/// Content id of an inline attachment
		/// </summary>
		public string OPFAttachmentContentID { get; set; }
	}

	/// <summary>
	/// What one XML file of the archive holds: a message, or the contacts, appointments, tasks or notes of a list
	/// </summary>
	public class OLMMessageInfo
	{
		public OLMMessageInfo()
		{
			messagetype = "";
			ContactInfo = new List<ContactInfoData>();
			appointmentList = new List<AppointmentInfoData>();
			taskList = new List<TaskInfoData>();
			noteList = new List<NoteInfoData>();
			OPFMessageCopyFromAddresses = new List<OLMEmailAddress>();
			OPFMessageCopySenderAddress = new List<OLMEmailAddress>();
			OPFMessageCopyToAddresses = new List<OLMEmailAddress>();
			OPFMessageCopyCCAddresses = new List<OLMEmailAddress>();
			OPFMessageCopyBCCAddresses = new List<OLMEmailAddress>();
			OPFMessageCopyAttachmentList = new List<OLMAttachmentInfo>();
		}

		/// <summary>
		/// "message", "contact", "appointment", "contacttask", "stickynote"; "" when the file holds none of them
		/// </summary>
		public string messagetype { get; set; }

		/// <summary>
		/// Contacts of a contact list
		/// </summary>
		public List<ContactInfoData> ContactInfo { get; set; }

		/// <summary>
		/// Appointments of a calendar
		/// </summary>
		public List<AppointmentInfoData> appointmentList { get; set; }

		/// <summary>
		/// Tasks of a task list
		/// </summary>
		public List<TaskInfoData> taskList { get; set; }

		/// <summary>
		/// Notes of a note list
		/// </summary>
		public List<NoteInfoData> noteList { get; set; }

		/// <summary>
		/// Message subject
		/// </summary>
		public string OPFMessageCopySubject { get; set; }

		/// <summary>
		/// Message sent time (yyyy-MM-ddTHH:mm:ss)
		/// </summary>
		public string OPFMessageCopySentTime { get; set; }

		/// <summary>
		/// Message received time (yyyy-MM-ddTHH:mm:ss)
		/// </summary>
		public string OPFMessageCopyReceivedTime { get; set; }

		/// <summary>
		/// From addresses
		/// </summary>
		public List<OLMEmailAddress> OPFMessageCopyFromAddresses { get; set; }

		/// <summary>
		/// Sender address
		/// </summary>
		public List<OLMEmailAddress> OPFMessageCopySenderAddress { get; set; }

		/// <summary>
		/// To addresses
		/// </summary>
		public List<OLMEmailAddress> OPFMessageCopyToAddresses { get; set; }

		/// <summary>
		/// CC addresses
		/// </summary>
		public List<OLMEmailAddress> OPFMessageCopyCCAddresses { get; set; }

		/// <summary>
		/// BCC addresses
		/// </summary>
		public List<OLMEmailAddress> OPFMessageCopyBCCAddresses { get; set; }

		/// <summary>
		/// Plain text body
		/// </summary>
		public string OPFMessageCopyBody { get; set; }

		/// <summary>
		/// HTML body
		/// </summary>
		public string OPFMessageCopyHTMLBody { get; set; }

		/// <summary>
		/// Attachments of the message
		/// </summary>
		public List<OLMAttachmentInfo> OPFMessageCopyAttachmentList { get; set; }
	}

	/// <summary>
	/// Appointment info from the CalendarEventCopy
	/// </summary>
	public class AppointmentInfoData
	{
		/// <summary>
		/// Invitations sent
		/// </summary>
		public string InvitationsHaveBeenSent { get; set; }

		/// <summary>
		/// Organizer ("Name &lt;address&gt;" or an address)
		/// </summary>
		public string OPFCalendarEventCopyOrganizer { get; set; }

		/// <summary>
		/// Location
		/// </summary>
		public string OPFCalendarEventCopyLocation { get; set; }

		/// <summary>
		/// New time proposals allowed
		/// </summary>
		public string OPFCalendarEventAllowNewTimeProposal { get; set; }

		/// <summary>
		/// Reminder dismiss time
		/// </summary>
		public string OPFCalendarEventCopyDismissTime { get; set; }

		/// <summary>
		/// End time
		/// </summary>
		public string OPFCalendarEventCopyEndTime { get; set; }

		/// <summary>
		/// End time zone
		/// </summary>
		public string OPFCalendarEventCopyEndTimeZone { get; set; }

		/// <summary>
		/// Free/busy status
		/// </summary>
		public string OPFCalendarEventCopyFreeBusyStatus { get; set; }

		/// <summary>
		/// ModDate
		/// </summary>
		public string OPFCalendarEventCopyModDate { get; set; }

		/// <summary>
		/// Reminder delta
		/// </summary>
		public string OPFCalendarEventCopyReminderDelta { get; set; }

		/// <summary>
		/// Start time
		/// </summary>
		public string OPFCalendarEventCopyStartTime { get; set; }

		/// <summary>
		/// Reminder time
		/// </summary>
		public string OPFCalendarEventCopyReminderTime { get; set; }

		/// <summary>
		/// Summary (subject)
		/// </summary>
		public string OPFCalendarEventCopySummary { get; set; }

		/// <summary>
		/// Travel time
		/// </summary>
		public string OPFCalendarEventCopyTravelTime { get; set; }

		/// <summary>
		/// Accept status
		/// </summary>
		public string OPFCalendarEventGetAcceptStatus { get; set; }

		/// <summary>
		/// Description (HTML)
		/// </summary>
		public string OPFCalendarEventCopyDescription { get; set; }

		/// <summary>
		/// Description (plain text)
		/// </summary>
		public string OPFCalendarEventCopyDescriptionPlain { get; set; }

		/// <summary>
		/// Start time zone as ICS data
		/// </summary>
		public string OPFCalendarEventGetStartTimeZoneICSData { get; set; }

		/// <summary>
		/// Attendees
		/// </summary>
		public List<OLMEmailAddress> OPFCalendarEventCopyAttendeeList { get; set; }
	}

	/// <summary>
	/// One export option of the option list (shown by aspect name)
	/// </summary>
	public class ExportDataOption
	{
		/// <summary>
		/// Option chosen
		/// </summary>
		public bool exportcheck { get; set; }

		/// <summary>
		/// Name of the option
		/// </summary>
		public string ExportOption { get; set; }

		/// <summary>
		/// Description of the option
		/// </summary>
		public string ExportDesc { get; set; }
	}

	/// <summary>
	/// Product facts
	/// </summary>
	public class Product
	{
		public Product()
		{
			pd_title = "GardeLin OLM Converter";
		}

		/// <summary>
		/// Title of every message box
		/// </summary>
		public string pd_title { get; set; }
	}
}
