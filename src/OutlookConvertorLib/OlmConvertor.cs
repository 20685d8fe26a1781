using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Aspose.Email.Mapi;
using GardeLin;
using SevenZip;

namespace OutlookConvertorLib
{
	/// <summary>
	/// Reads the XML files of an OLM archive and turns their items into MAPI items
	/// </summary>
	public class OlmConvertor
	{
		static readonly string[] DateFormats = { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK" };

		static readonly RegexOptions HtmlOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;

		/// <summary>
		/// Folder of the files a preview leaves behind
		/// </summary>
		string tempPath;

		/// <summary>
		/// File entries of the archive
		/// </summary>
		List<OLMFileInfo> fileInfoList;

		/// <summary>
		/// Folder entries of the archive
		/// </summary>
		List<OLMFolderInfo> folderInfoList;

		/// <summary>
		/// The open archive
		/// </summary>
		SevenZipExtractor zipFile;

		public void SetTempPath(string path)
		{
			tempPath = path;
		}

		public void SetFileInfoListEx(List<OLMFileInfo> list)
		{
			fileInfoList = list;
		}

		public void SetFolderInfoListEx(List<OLMFolderInfo> list)
		{
			folderInfoList = list;
		}

		public void SetZipFile(SevenZipExtractor zip)
		{
			zipFile = zip;
		}

		/// <summary>
		/// Reads one XML file of the archive. Never null and never throws: anything that is not a message,
		/// contact list, calendar, task list or note list comes back with messagetype "".
		/// (fileName is the caller's name of the entry; the entry itself is what is read.)
		/// </summary>
		public OLMMessageInfo ReadMapiInformation(ArchiveFileInfo entry, string fileName)
		{
			OLMMessageInfo info = new OLMMessageInfo();
			// only .xml files hold items: other files (attachments, pictures) are not even extracted
			if (zipFile == null || entry.IsDirectory || entry.FileName == null
				|| !entry.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				return info;
			try
			{
				XElement root;
				using (MemoryStream ms = new MemoryStream())
				{
					zipFile.ExtractFile(entry.Index, ms);
					ms.Position = 0;
					root = XDocument.Load(ms).Root;
				}
				switch (root.Name.LocalName)
				{
					case "emails":
						XElement email = Children(root, "email").FirstOrDefault();
						if (email != null)
						{
							Fill(info, email);
							info.messagetype = "message";
						}
						break;
					case "contacts":
						info.ContactInfo = Items<ContactInfoData>(root, "contact");
						info.messagetype = "contact";
						break;
					case "appointments":
						info.appointmentList = Items<AppointmentInfoData>(root, "appointment");
						info.messagetype = "appointment";
						break;
					case "tasks":
						info.taskList = Items<TaskInfoData>(root, "task");
						info.messagetype = "contacttask";
						break;
					case "notes":
						info.noteList = Items<NoteInfoData>(root, "note");
						info.messagetype = "stickynote";
						break;
				}
				return info;
			}
			catch (Exception)
			{
				// unreadable entry or bytes that are not XML
				return new OLMMessageInfo();
			}
		}

		public MapiMessage ConvertMessage(OLMMessageInfo info)
		{
			MapiMessage msg = new MapiMessage();
			msg.Subject = info.OPFMessageCopySubject ?? "";
			OLMEmailAddress sender = FirstAddress(info.OPFMessageCopyFromAddresses) ?? FirstAddress(info.OPFMessageCopySenderAddress);
			if (sender != null)
			{
				msg.SenderEmailAddress = sender.OPFContactEmailAddressAddress ?? "";
				msg.SenderName = DisplayName(sender);
			}
			AddRecipients(msg.Recipients, info.OPFMessageCopyToAddresses, MapiRecipientType.MAPI_TO);
			AddRecipients(msg.Recipients, info.OPFMessageCopyCCAddresses, MapiRecipientType.MAPI_CC);
			AddRecipients(msg.Recipients, info.OPFMessageCopyBCCAddresses, MapiRecipientType.MAPI_BCC);

			DateTime? sent = ParseDate(info.OPFMessageCopySentTime);
			DateTime? delivery = sent ?? ParseDate(info.OPFMessageCopyReceivedTime);
			if (sent.HasValue)
				msg.ClientSubmitTime = sent.Value;
			// The export's date-range filter keeps the mail SENT in the range, and it reads DeliveryTime:
			// so DeliveryTime carries the sent time, and the received time only when there is no sent time.
			if (delivery.HasValue)
				msg.DeliveryTime = delivery.Value;

			msg.Body = info.OPFMessageCopyBody;
			msg.BodyHtml = info.OPFMessageCopyHTMLBody;
			foreach (OLMAttachmentInfo item in info.OPFMessageCopyAttachmentList ?? new List<OLMAttachmentInfo>())
			{
				byte[] data = ReadArchiveFile(item.OPFAttachmentURL);
				if (data == null)
					continue; // not in the archive: the message goes without it
				string name = string.IsNullOrEmpty(item.OPFAttachmentName) ? Path.GetFileName(item.OPFAttachmentURL.Replace('\\', '/')) : item.OPFAttachmentName;
				MapiAttachment attachment = new MapiAttachment(name, data);
				attachment.MimeTag = item.OPFAttachmentContentType;
				attachment.ContentId = item.OPFAttachmentContentID;
				msg.Attachments.Add(attachment);
			}
			return msg;
		}

		public MapiContact ConvertToVCard(ContactInfoData data)
		{
			MapiContact contact = new MapiContact();
			string displayName = data.OPFContactCopyDisplayName;
			if (string.IsNullOrWhiteSpace(displayName))
				displayName = ((data.OPFContactCopyFirstName ?? "").Trim() + " " + (data.OPFContactCopyLastName ?? "").Trim()).Trim();
			contact.DisplayName = displayName;
			contact.Subject = displayName;
			contact.GivenName = data.OPFContactCopyFirstName;
			contact.MiddleName = data.OPFContactCopyMiddleName;
			contact.Surname = data.OPFContactCopyLastName;
			contact.NickName = data.OPFContactCopyNickName;
			contact.CompanyName = data.OPFContactCopyBusinessCompany;
			contact.DepartmentName = data.OPFContactCopyBusinessDepartment;
			contact.JobTitle = data.OPFContactCopyBusinessTitle;
			List<OLMEmailAddress>[] lists = { data.OPFContactCopyDefaultEmailAddress, data.OPFContactCopyEmailAddressList, data.OPFContactCopyEmailAddressList1, data.OPFContactCopyEmailAddressList2 };
			foreach (List<OLMEmailAddress> list in lists.Where(l => l != null))
				foreach (OLMEmailAddress item in list)
				{
					string address = item == null ? null : (item.OPFContactEmailAddressAddress ?? "").Trim();
					if (!string.IsNullOrEmpty(address) && !contact.EmailAddresses.Contains(address, StringComparer.OrdinalIgnoreCase))
						contact.EmailAddresses.Add(address);
				}
			contact.BusinessPhone = data.OPFContactCopyBusinessPhone;
			contact.MobilePhone = data.OPFContactCopyCellPhone;
			contact.HomePhone = data.OPFContactCopyHomePhone;
			contact.BusinessFax = data.OPFContactCopyBusinessFax;
			contact.BusinessStreet = data.OPFContactCopyBusinessStreetAddress;
			contact.BusinessCity = data.OPFContactCopyBusinessCity;
			contact.BusinessState = data.OPFContactCopyBusinessState;
			contact.BusinessPostalCode = data.OPFContactCopyBusinessZip;
			contact.BusinessCountry = data.OPFContactCopyBusinessCountry;
			contact.WebPage = data.OPFContactCopyBusinessHomePage;
			contact.Body = string.IsNullOrEmpty(data.OPFContactCopyNotesPlain) ? data.OPFContactCopyNotes : data.OPFContactCopyNotesPlain;
			return contact;
		}

		public MapiCalendar ConvertToCalendar(AppointmentInfoData data)
		{
			MapiCalendar calendar = new MapiCalendar();
			calendar.Subject = data.OPFCalendarEventCopySummary ?? "";
			calendar.Location = data.OPFCalendarEventCopyLocation;
			DateTime? start = ParseDate(data.OPFCalendarEventCopyStartTime);
			DateTime? end = ParseDate(data.OPFCalendarEventCopyEndTime);
			if (start.HasValue)
				calendar.StartDate = start.Value;
			if (end.HasValue)
				calendar.EndDate = end.Value;
			string organizer = (data.OPFCalendarEventCopyOrganizer ?? "").Trim();
			if (organizer.Length > 0)
			{
				// "Name <address>" or just an address
				Match match = Regex.Match(organizer, @"^(.*?)\s*<([^<>]*)>$");
				string address = match.Success ? match.Groups[2].Value.Trim() : organizer;
				string name = match.Success && match.Groups[1].Value.Trim().Trim('"').Length > 0 ? match.Groups[1].Value.Trim().Trim('"') : address;
				calendar.Organizer = new MapiRecipient(address, name, MapiRecipientType.MAPI_TO);
			}
			AddRecipients(calendar.Attendees, data.OPFCalendarEventCopyAttendeeList, MapiRecipientType.MAPI_TO);
			calendar.Body = data.OPFCalendarEventCopyDescriptionPlain;
			calendar.BodyHtml = data.OPFCalendarEventCopyDescription;
			return calendar;
		}

		public MapiTask ConvertToTask(TaskInfoData data)
		{
			MapiTask task = new MapiTask();
			task.Subject = data.OPFTaskCopyName ?? "";
			task.DueDate = ParseDate(data.OPFTaskCopyDueDateTime);
			string priority = (data.OPFTaskGetPriority ?? "").Trim().ToLowerInvariant();
			if (priority.Contains("high") || priority == "1" || priority == "2")
				task.Importance = MapiImportance.High;
			else if (priority.Contains("low") || priority == "4" || priority == "5")
				task.Importance = MapiImportance.Low;
			else
				task.Importance = MapiImportance.Normal;
			task.Body = string.IsNullOrEmpty(data.OPFTaskCopyNotePlain) ? data.OPFTaskCopyNote : data.OPFTaskCopyNotePlain;
			task.Complete = !string.IsNullOrWhiteSpace(data.OPFTaskCopyCompletedDateTime);
			return task;
		}

		public MapiNote ConvertToNote(NoteInfoData data)
		{
			MapiNote note = new MapiNote();
			note.Subject = data.OPFNoteCopyTitle ?? "";
			note.Body = data.OPFNoteCopyText;
			return note;
		}

		/// <summary>
		/// The addresses as text, as Decoder.Decoding writes them
		/// </summary>
		public string FormatContacts(List<OLMEmailAddress> list)
		{
			return GardeLin.Decoder.Decoding(list);
		}

		/// <summary>
		/// An HTML calendar description made fit to go inside a preview page: the inner HTML of its body,
		/// without head, style and script parts nor html/body tags. Plain text comes back unchanged; null gives "".
		/// </summary>
		public string GetPreviewHtml(string html)
		{
			if (html == null)
				return "";
			string text = html;
			Match body = Regex.Match(text, @"<body\b[^>]*>(.*?)(?:</body\s*>|$)", HtmlOptions);
			if (body.Success)
				text = body.Groups[1].Value;
			text = Regex.Replace(text, @"<(head|style|script)\b[^>]*>.*?</\1\s*>", "", HtmlOptions);
			return Regex.Replace(text, @"<!DOCTYPE[^>]*>|<\?xml[^>]*\?>|</?(?:html|head|body)\b[^>]*>", "", HtmlOptions);
		}

		/// <summary>
		/// Deletes the files the previous preview left in the temp folder (only the files right in it;
		/// files in use stay). The archive and the entry lists are left as they are: the program keeps reading them.
		/// </summary>
		public void DeletePreviewFiles(SevenZipExtractor zip)
		{
			if (string.IsNullOrEmpty(tempPath) || !Directory.Exists(tempPath))
				return;
			foreach (string file in Directory.GetFiles(tempPath))
			{
				try
				{
					File.Delete(file);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}

		/// <summary>
		/// The child elements of the given name
		/// </summary>
		static IEnumerable<XElement> Children(XElement parent, string name)
		{
			return parent.Elements().Where(e => e.Name.LocalName == name);
		}

		/// <summary>
		/// One filled object per item element of a list file
		/// </summary>
		static List<T> Items<T>(XElement root, string itemName) where T : new()
		{
			List<T> items = new List<T>();
			foreach (XElement element in Children(root, itemName))
			{
				T item = new T();
				Fill(item, element);
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Sets each public property named like a child element: a string gets the element's text,
		/// an address or attachment list gets one item per child of the element
		/// </summary>
		static void Fill(object target, XElement element)
		{
			foreach (XElement child in element.Elements())
			{
				PropertyInfo property = target.GetType().GetProperty(child.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
				if (property == null || !property.CanWrite)
					continue;
				if (property.PropertyType == typeof(string))
					property.SetValue(target, child.Value, null);
				else if (property.PropertyType == typeof(List<OLMEmailAddress>))
					property.SetValue(target, ReadList<OLMEmailAddress>(child), null);
				else if (property.PropertyType == typeof(List<OLMAttachmentInfo>))
					property.SetValue(target, ReadList<OLMAttachmentInfo>(child), null);
			}
		}

		/// <summary>
		/// One item per child element, its string properties set from the attributes of the same name
		/// (emailAddress / contactEmailAddress / messageAttachment elements)
		/// </summary>
		static List<T> ReadList<T>(XElement list) where T : new()
		{
			List<T> items = new List<T>();
			foreach (XElement element in list.Elements())
			{
				T item = new T();
				foreach (XAttribute attribute in element.Attributes())
				{
					PropertyInfo property = typeof(T).GetProperty(attribute.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
					if (property != null && property.PropertyType == typeof(string))
						property.SetValue(item, attribute.Value, null);
				}
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// yyyy-MM-ddTHH:mm:ss as written (with Z or an offset: in UTC); null when missing or unparsable
		/// </summary>
		static DateTime? ParseDate(string text)
		{
			DateTime value;
			if (!string.IsNullOrWhiteSpace(text)
				&& DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out value))
				return value;
			return null;
		}

		/// <summary>
		/// Reads a file of the archive by its path; null when it is not there or cannot be read
		/// </summary>
		byte[] ReadArchiveFile(string path)
		{
			if (string.IsNullOrEmpty(path) || zipFile == null)
				return null;
			string name = path.Replace('/', '\\').TrimStart('\\');
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					OLMFileInfo file = fileInfoList == null ? null
						: fileInfoList.FirstOrDefault(f => f != null && string.Equals(f.FullFilePath, name, StringComparison.OrdinalIgnoreCase));
					if (file != null)
						zipFile.ExtractFile(file.entry.Index, ms);
					else
						zipFile.ExtractFile(name, ms);
					return ms.ToArray();
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The first address of a list that has an address or a name
		/// </summary>
		static OLMEmailAddress FirstAddress(List<OLMEmailAddress> list)
		{
			return list == null ? null : list.FirstOrDefault(IsAddress);
		}

		/// <summary>
		/// An address element with an address or a name
		/// </summary>
		static bool IsAddress(OLMEmailAddress address)
		{
			return address != null && (!string.IsNullOrWhiteSpace(address.OPFContactEmailAddressAddress) || !string.IsNullOrWhiteSpace(address.OPFContactEmailAddressName));
		}

		/// <summary>
		/// The name of an address, else the address
		/// </summary>
		static string DisplayName(OLMEmailAddress address)
		{
			return string.IsNullOrWhiteSpace(address.OPFContactEmailAddressName) ? address.OPFContactEmailAddressAddress ?? "" : address.OPFContactEmailAddressName;
		}

		static void AddRecipients(List<MapiRecipient> recipients, List<OLMEmailAddress> list, MapiRecipientType type)
		{
			if (list == null)
				return;
			foreach (OLMEmailAddress item in list.Where(IsAddress))
				recipients.Add(new MapiRecipient(item.OPFContactEmailAddressAddress ?? "", DisplayName(item), type));
		}
	}
}
