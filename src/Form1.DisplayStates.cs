/*
 * Pairs Form1 with captured data in small state objects, each exposing one parameterless method
 * that writes that data into a form control: the status label or the attachments list.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SevenZip;
using MRG.Controls.UI;
using BrightIdeasSoftware;
using MarkupConverter;
using Aspose.Email.Mapi;

namespace GardeLin
{
	public partial class Form1 : Form
	{
		private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, out bool isWow64Process);

		private sealed class SubjectDisplayState
		{
			public clsMessageHeader msg;

			public Form1 form;

			public void ShowSubject()
			{
				form.lblStatus.Text = msg.szSubject;
			}
		}

		private sealed class AttachmentDisplayState
		{
			public string attachmentName;

			public string destinationPath;

			public Form1 form;

			public void AddAttachmentItem()
			{
				// The item's text comes from attachmentName but its icon comes from
				// destinationPath, so both fields must be set before this runs.
				form.lvAttachments.Items.Add(attachmentName, form.fileIcons.AddFileIcon(destinationPath));
			}
		}
	}
}
