/*
 * Opens or creates an Outlook PST store, builds folder paths inside it, and writes MIME message
 * files to disk, with a few small string and file helpers. CreatePST must run first, because it
 * sets storeinfo, which GetOrCreateFolder and AddFolder then walk from the root folder.
 * ReleaseStore disposes that store when the work is done. GetOrCreateFolder also keeps its result
 * in currentFolder. CreateMimeFile and ReadFileText use no form state and only work on files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GardeLin.Res;
using Aspose.Email.Storage.Pst;
using Aspose.Email;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using LumiSoft.Net.Mime;

namespace GardeLin
{
	public partial class SaveData : Form
	{
		/// <summary>
		/// Returns the length of text, or 0 when reading the length throws (for example, on null
		/// text), because the empty catch swallows the exception.
		/// </summary>
		private int GetLength(string text)
		{
			int i = 0;
			try
			{
				i = text.Length;
			}
			catch
			{
			}
			return i;
		}

		/// <summary>
		/// Removes each listed resource string from text in order. Each Replace works on the result
		/// of the one before, so a match that an earlier removal forms can still be taken out by a
		/// later one.
		/// </summary>
		private string RemoveCharacters(string text)
		{
			text = text.Replace(Strings.Instance.Get(1632), "");
			text = text.Replace(Strings.Instance.Get(1638), "");
			text = text.Replace(Strings.Instance.Get(1644), "");
			text = text.Replace(Strings.Instance.Get(1632), "");
			text = text.Replace(Strings.Instance.Get(1650), "");
			text = text.Replace(Strings.Instance.Get(1656), "");
			text = text.Replace(Strings.Instance.Get(1662), "");
			text = text.Replace(Strings.Instance.Get(1668), "");
			text = text.Replace(Strings.Instance.Get(1458), "");
			return text.Replace(Strings.Instance.Get(1674), string.Empty);
		}

		/// <summary>
		/// Writes the whole array to _FileName. FileMode.Create truncates any existing file.
		/// Returns true on success; on any exception (bad path, null array, denied access) it
		/// writes the exception to the console and returns false instead of throwing.
		/// </summary>
		public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
		{
			bool result;
			FileStream fileStream;
			try
			{
				// The using block disposes the stream even when Write throws, so the file handle
				// is closed before the catch runs.
				using (fileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
				{
					fileStream.Write(_ByteArray, 0, _ByteArray.Length);
				}
				result = true;
			}
			catch (System.Exception exception)
			{
				Console.WriteLine(Strings.Instance.Get(1680), exception.ToString());
				return false;
			}
			return result;
		}

		/// <summary>
		/// Walks folderPath one segment at a time from the store root, splitting on the platform
		/// directory separator. For each segment it steps into a child with the same DisplayName or
		/// adds a new untyped subfolder. For example, "A\B" on Windows, where A exists and B does
		/// not, steps into A and then adds B under it. Exceptions reach the caller.
		/// </summary>
		private FolderInfo GetOrCreateFolder(string folderPath)
		{
			try
			{
				string[] array = folderPath.Split(new char[]
				{
					System.IO.Path.DirectorySeparatorChar
				});
				// storeinfo must already have been set by CreatePST, since its root folder is read
				// here.
				FolderInfo folderInfo = this.storeinfo.RootFolder;
				for (int i = 0; i < array.Length; i++)
				{
					string a = array[i];
					if (this.storeinfo != null)
					{
						try
						{
							IEnumerable<FolderInfo> folders = folderInfo.EnumerateFolders();
							bool flag = false;
							// The loop never breaks, so when several children share the name, the
							// last one enumerated is chosen.
							foreach (FolderInfo current in folders)
							{
								if (current.DisplayName == a)
								{
									flag = true;
									folderInfo = current;
								}
							}
							if (!flag)
							{
								folderInfo = folderInfo.AddSubFolder(a);
							}
						}
						catch
						{
							throw;
						}
					}
				}
				this.currentFolder = folderInfo;
			}
			catch
			{
				throw;
			}
			return this.currentFolder;
		}

		/// <summary>
		/// Opens the PST at Path when the file exists, or else creates a new Unicode-format store.
		/// Either way the store stays open in storeinfo until ReleaseStore. When the checkbox is
		/// ticked, the pstStoreName field replaces the name that was passed in.
		/// </summary>
		public void CreatePST(string Path, string PSTStoreName)
		{
			if (this.chkNumberPstName.Checked)
			{
				PSTStoreName = this.pstStoreName;
			}
			if (!System.IO.File.Exists(Path))
			{
				this.storeinfo = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
			}
			else
			{
				this.storeinfo = PersonalStorage.FromFile(Path, true);
			}
			// Renaming and predefined-folder creation happen only for a nonempty name. One catch
			// covers all seven calls, so if one throws, the ones after it are skipped without
			// notice.
			if (PSTStoreName != "")
			{
				this.storeinfo.Store.ChangeDisplayName(PSTStoreName);
				try
				{
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1748), StandardIpmFolder.Contacts);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1768), StandardIpmFolder.Tasks);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1788), StandardIpmFolder.Appointments);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1806), StandardIpmFolder.Inbox);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1820), StandardIpmFolder.DeletedItems);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1836), StandardIpmFolder.JunkEmail);
					this.storeinfo.CreatePredefinedFolder(Strings.Instance.Get(1860), StandardIpmFolder.JournalEntries);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Disposes storeinfo, which closes the PST file. Any exception, including one from a null
		/// store, is ignored.
		/// </summary>
		public void ReleaseStore()
		{
			try
			{
				this.storeinfo.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like GetOrCreateFolder, but each new folder gets a container class. It returns the
		/// store's full path for the last folder. First, FolderType is normalized: each listed
		/// alias group maps to one canonical value, and unmatched values pass through unchanged.
		/// </summary>
		public string AddFolder(string folderPath, string FolderType)
		{
			string[] array = folderPath.Split(new char[]
			{
				System.IO.Path.DirectorySeparatorChar
			});
			if (FolderType == Strings.Instance.Get(1876) || FolderType == Strings.Instance.Get(1902) || FolderType == Strings.Instance.Get(932))
			{
				FolderType = Strings.Instance.Get(958);
			}
			else if (FolderType == Strings.Instance.Get(1922) || FolderType == Strings.Instance.Get(1942))
			{
				FolderType = Strings.Instance.Get(1960);
			}
			else if (FolderType == Strings.Instance.Get(1988) || FolderType == Strings.Instance.Get(1066))
			{
				FolderType = Strings.Instance.Get(2000);
			}
			else if (FolderType == Strings.Instance.Get(2020) || FolderType == Strings.Instance.Get(1106))
			{
				FolderType = Strings.Instance.Get(2034);
			}
			else if (FolderType == Strings.Instance.Get(2066) || FolderType == Strings.Instance.Get(858))
			{
				FolderType = Strings.Instance.Get(876);
			}
			FolderInfo folderInfo = this.storeinfo.RootFolder;
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				if (this.storeinfo != null)
				{
					try
					{
						IEnumerable<FolderInfo> folders = folderInfo.EnumerateFolders();
						bool flag = false;
						foreach (FolderInfo current in folders)
						{
							if (current.DisplayName == text)
							{
								flag = true;
								folderInfo = current;
							}
						}
						if (!flag)
						{
							// With no type given, the class is inferred from the name of the first
							// segment that has to be created, with a default for unknown names.
							// Because FolderType is then no longer empty, every deeper segment
							// created in the same call reuses that class.
							if (FolderType == "")
							{
								if (text == Strings.Instance.Get(1806))
								{
									FolderType = Strings.Instance.Get(2084);
								}
								else if (text == Strings.Instance.Get(1768))
								{
									FolderType = Strings.Instance.Get(876);
								}
								else if (text == Strings.Instance.Get(2104))
								{
									FolderType = Strings.Instance.Get(876);
								}
								else if (text == Strings.Instance.Get(1748))
								{
									FolderType = Strings.Instance.Get(958);
								}
								else if (text == Strings.Instance.Get(1788))
								{
									FolderType = Strings.Instance.Get(1960);
								}
								else if (text == Strings.Instance.Get(2020))
								{
									FolderType = Strings.Instance.Get(2034);
								}
								else if (text == Strings.Instance.Get(2132))
								{
									FolderType = Strings.Instance.Get(2000);
								}
								else
								{
									FolderType = Strings.Instance.Get(2084);
								}
							}
							folderInfo = folderInfo.AddSubFolder(text, FolderType);
						}
					}
					catch
					{
						throw;
					}
				}
			}
			return folderInfo.RetrieveFullPath();
		}

		/// <summary>
		/// Builds a multipart/mixed MIME message and saves it to fileName. Returns fileName on
		/// success, or an empty string when an attachment or the save fails. Failures while parsing
		/// addresses or the date, or while building the body, are swallowed, so the message is
		/// still written without those parts.
		/// </summary>
		private string CreateMimeFile(string fileName, string reserved, string body, string bodyFormat, string attachments, string from, string to, string cc, string bcc, string date, string subject)
		{
			string @in = "";
			try
			{
				Mime mime = new Mime();
				MimeEntity mainEntity = mime.MainEntity;
				mainEntity.To = new AddressList();
				// to is trimmed without a null check, so a null to throws here and the outer catch
				// returns an empty string.
				to = to.Trim();
				if (to != "")
				{
					try
					{
						// Each list entry is split again. One part is taken as a bare address.
						// Otherwise the first part becomes the display name and the second, after
						// a character replacement, becomes the address, and any further parts are
						// ignored. When name and address are equal, only the address is kept. An
						// exception drops the remaining entries, because the catch sits outside
						// the loop.
						string[] array = Regex.Split(to, Strings.Instance.Get(150));
						for (int j = 0; j < array.Length; j++)
						{
							string text = array[j];
							if (!(text == ""))
							{
								string[] array2 = Regex.Split(text, Strings.Instance.Get(1638));
								int num = array2.Length;
								string text2 = "";
								string text3 = "";
								if (num == 1)
								{
									mainEntity.To.Add(new MailboxAddress(text));
								}
								else
								{
									if (num > 1)
									{
										text2 = array2[0];
										text3 = array2[1];
										text3 = text3.Replace(Strings.Instance.Get(1644), Strings.Instance.Get(1674));
									}
									if (text2 == text3)
									{
										mainEntity.To.Add(new MailboxAddress(text2));
									}
									else
									{
										mainEntity.To.Add(new MailboxAddress(text2, text3));
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				// From, Cc and Bcc follow the same pattern as To, but each list is created only
				// for nonempty input. A null value passes the check, throws at Trim, and is
				// swallowed by the inner catch.
				if (from != "")
				{
					try
					{
						mainEntity.From = new AddressList();
						from = from.Trim();
						string[] array3 = Regex.Split(from, Strings.Instance.Get(150));
						for (int j = 0; j < array3.Length; j++)
						{
							string text5 = array3[j];
							if (!(text5 == ""))
							{
								string[] array4 = Regex.Split(text5, Strings.Instance.Get(1638));
								int num2 = array4.Length;
								if (num2 == 1)
								{
									mainEntity.From.Add(new MailboxAddress(text5));
								}
								else
								{
									string text7 = "";
									string text8 = "";
									if (num2 > 1)
									{
										text7 = array4[0];
										text8 = array4[1];
										text8 = text8.Replace(Strings.Instance.Get(1644), Strings.Instance.Get(1674));
									}
									if (text7 == text8)
									{
										mainEntity.From.Add(new MailboxAddress(text7));
									}
									else
									{
										mainEntity.From.Add(new MailboxAddress(text7, text8));
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				if (cc != "")
				{
					try
					{
						mainEntity.Cc = new AddressList();
						cc = cc.Trim();
						string[] array5 = Regex.Split(cc, Strings.Instance.Get(150));
						for (int j = 0; j < array5.Length; j++)
						{
							string text10 = array5[j];
							if (!(text10 == ""))
							{
								string[] array6 = Regex.Split(text10, Strings.Instance.Get(1638));
								int num3 = array6.Length;
								if (num3 == 1)
								{
									mainEntity.Cc.Add(new MailboxAddress(text10));
								}
								else
								{
									string text12 = "";
									string text13 = "";
									if (num3 > 1)
									{
										text12 = array6[0];
										text13 = array6[1];
										text13 = text13.Replace(Strings.Instance.Get(1644), Strings.Instance.Get(1674));
									}
									if (text12 == text13)
									{
										mainEntity.Cc.Add(new MailboxAddress(text12));
									}
									else
									{
										mainEntity.Cc.Add(new MailboxAddress(text12, text13));
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				if (bcc != "")
				{
					try
					{
						mainEntity.Bcc = new AddressList();
						bcc = bcc.Trim();
						string[] array7 = Regex.Split(bcc, Strings.Instance.Get(150));
						for (int j = 0; j < array7.Length; j++)
						{
							string text15 = array7[j];
							if (!(text15 == ""))
							{
								string[] array8 = Regex.Split(text15, Strings.Instance.Get(1638));
								int num4 = array8.Length;
								if (num4 == 1)
								{
									mainEntity.Bcc.Add(new MailboxAddress(text15));
								}
								else
								{
									string text17 = "";
									string text18 = "";
									if (num4 > 1)
									{
										text17 = array8[0];
										text18 = array8[1];
										text18 = text18.Replace(Strings.Instance.Get(1644), Strings.Instance.Get(1674));
									}
									if (text17 == text18)
									{
										mainEntity.Bcc.Add(new MailboxAddress(text17));
									}
									else
									{
										mainEntity.Bcc.Add(new MailboxAddress(text17, text18));
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				try
				{
					// The date is set only when it parses; a parse failure leaves the header
					// unset.
					if (date != null)
					{
						if (date != "")
						{
							mainEntity.Date = DateTime.Parse(date);
						}
					}
				}
				catch
				{
				}
				if (subject != null)
				{
					mainEntity.Subject = subject;
				}
				try
				{
					// Each nonempty path in the split attachment list becomes a base64
					// application/octet-stream part, named by its file-name portion. If any file
					// cannot be read, the method returns an empty string before anything is
					// written.
					mainEntity.ContentType = MediaType_enum.Multipart_mixed;
					if (attachments != "")
					{
						string[] array9 = Regex.Split(attachments, Strings.Instance.Get(2146));
						for (int j = 0; j < array9.Length; j++)
						{
							string text20 = array9[j];
							if (text20 != "")
							{
								@in = Path.GetFileName(text20);
								MimeEntity mimeEntity = mainEntity.ChildEntities.Add();
								mimeEntity.ContentType = MediaType_enum.Application_octet_stream;
								mimeEntity.ContentDisposition = ContentDisposition_enum.Attachment;
								mimeEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
								mimeEntity.ContentDisposition_FileName = @in;
								mimeEntity.DataFromFile(text20);
							}
						}
					}
				}
				catch
				{
					return "";
				}
				try
				{
					// The body part is added after the attachments, so it is the last child. When
					// bodyFormat matches neither value, the part is still added, but none of its
					// content is set here.
					MimeEntity bodyEntity = mainEntity.ChildEntities.Add();
					if (bodyFormat == Strings.Instance.Get(2152))
					{
						bodyEntity.ContentType = MediaType_enum.Text_plain;
						bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
						bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
						bodyEntity.DataText = body;
					}
					else if (bodyFormat == Strings.Instance.Get(1200))
					{
						bodyEntity.ContentType = MediaType_enum.Text_html;
						bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
						bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
						bodyEntity.DataText = body;
					}
				}
				catch
				{
				}
				// This is the only place output is written; an exception here makes the outer
				// catch return an empty string.
				mime.ToFile(fileName);
			}
			catch
			{
				return "";
			}
			return fileName;
		}

		/// <summary>
		/// Reads the file as UTF-8, following a byte-order mark when one is present, one character
		/// at a time, and drops every NUL. For example, the characters 'a', '\0', 'b' give "ab".
		/// </summary>
		private static string ReadFileText(string path)
		{
			string text = "";
			char value = '\0';
			int num = 0;
			using (StreamReader streamReader = new System.IO.StreamReader(path, System.Text.Encoding.UTF8, true))
			{
				while (!streamReader.EndOfStream)
				{
					value = (char)streamReader.Read();
					if (System.Convert.ToInt32(value) != 0)
					{
						text += value;
					}
					num++;
				}
			}
			return text;
		}
	}
}
