using System;
using System.Windows.Forms;
using GardeLin.Res;
using System.IO;
using System.Text;
using MarkupConverter;

namespace GardeLin
{
    public partial class Form1 : Form
    {
        private string ConvertRtfToHtml(string rtf)
        {
            MarkupConverter1 converter = new MarkupConverter1();
            return converter.ConvertRtfToHtml(rtf);         
        }

        private void olvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            olmReader.SetFolderInfoListEx(olmfolderInfo);
            olmReader.DeletePreviewFiles(zipfile);
            object o = this.olvItems.SelectedObject;
            if (o == null)
            {
                return;
            }
            clsMessageHeader mh = (clsMessageHeader)o;
			
            if (mh.szTYPE == Strings.Instance.Get(786))
            {
                loadAppointment(mh);
            }
            else if (mh.szTYPE == Strings.Instance.Get(858))
            {
                loadTask(mh);
            }
            else if (mh.szTYPE == Strings.Instance.Get(932))
            {
                loadCalendarEvent(mh);
            }
            else if (mh.szTYPE == Strings.Instance.Get(1066))
            {
                loadTaskEvent(mh);
            }
            else if (mh.szTYPE == Strings.Instance.Get(1106))
            {
                loadNoteEvent(mh);
            }
        }

        private void loadNoteEvent(clsMessageHeader mh)
        {
            NoteInfoData noteInfoData = mh.noteInfoData;
            StringBuilder summary = new StringBuilder();
            string sEventKeyVal = "";

            if (noteInfoData != null)
            {
                if (noteInfoData.OPFNoteCopyCreationDate != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18698);
                    if (!string.IsNullOrEmpty(noteInfoData.OPFNoteCopyCreationDate))
                    {
                        sEventKeyVal += noteInfoData.OPFNoteCopyCreationDate; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (noteInfoData.OPFNoteCopyTitle != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18746);
                    if (!string.IsNullOrEmpty(noteInfoData.OPFNoteCopyTitle))
                    {
                        sEventKeyVal += noteInfoData.OPFNoteCopyTitle; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (noteInfoData.OPFNoteCopyText != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18766);
                    if (!string.IsNullOrEmpty(noteInfoData.OPFNoteCopyText))
                    {
                        sEventKeyVal += noteInfoData.OPFNoteCopyText; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }

                string strTempPath = tempPath + Strings.Instance.Get(18782);
                using (StreamWriter strm = new StreamWriter(strTempPath))
                {
                    string strContent = summary.ToString();
                    strm.Write(strContent);
                }

                if (System.IO.File.Exists(strTempPath))
                {
                    webPreview.Url = new Uri(strTempPath);
                }
            }
        }

        private void loadTaskEvent(clsMessageHeader mh)
        {
            TaskInfoData taskInfoData = mh.taskInfoData;
            StringBuilder summary = new StringBuilder();
            string sEventKeyVal = "";

            if (taskInfoData != null)
            {
                if (taskInfoData.OPFTaskCopyReminderTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18812);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyReminderTime))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyReminderTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskCopyCompletedDateTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18848);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyCompletedDateTime))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyCompletedDateTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskCopyName != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18896);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyName))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyName; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskCopyNote != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18914);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyNote))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyNote; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskCopyNotePlain != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18932);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyNotePlain))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyNotePlain; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskCopyDueDateTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18962);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskCopyDueDateTime))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskCopyDueDateTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (taskInfoData.OPFTaskGetPriority != null)
                {
                    sEventKeyVal = Strings.Instance.Get(18998);
                    if (!string.IsNullOrEmpty(taskInfoData.OPFTaskGetPriority))
                    {
                        sEventKeyVal += taskInfoData.OPFTaskGetPriority; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                string strTempPath = tempPath + Strings.Instance.Get(18782);
                using (StreamWriter strm = new StreamWriter(strTempPath))
                {
                    string strContent = summary.ToString();
                    strm.Write(strContent);
                }

                if (System.IO.File.Exists(strTempPath))
                {
                    webPreview.Url = new Uri(strTempPath);
                }
            }
        }

        private void loadCalendarEvent(clsMessageHeader mh)
        {
            AppointmentInfoData apptInfoData = mh.appointmentInfoData;
            StringBuilder summary = new StringBuilder();
            string sEventKeyVal = "";

            if (apptInfoData != null)
            {
                if (apptInfoData.InvitationsHaveBeenSent != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19024);
                    if (!string.IsNullOrEmpty(apptInfoData.InvitationsHaveBeenSent))
                    {
                        sEventKeyVal += apptInfoData.InvitationsHaveBeenSent; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyAttendeeList != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19100);
                    if (apptInfoData.OPFCalendarEventCopyAttendeeList != null)
                    {
                        sEventKeyVal += olmReader.FormatContacts(apptInfoData.OPFCalendarEventCopyAttendeeList); sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyOrganizer != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19146);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyOrganizer))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyOrganizer; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyLocation != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19188);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyLocation))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyLocation; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.InvitationsHaveBeenSent != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19024);
                    if (!string.IsNullOrEmpty(apptInfoData.InvitationsHaveBeenSent))
                    {
                        sEventKeyVal += apptInfoData.InvitationsHaveBeenSent; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventAllowNewTimeProposal != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19228);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventAllowNewTimeProposal))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventAllowNewTimeProposal; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyDismissTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19286);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyDismissTime))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyDismissTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyEndTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19334);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyEndTime))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyEndTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyEndTimeZone != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19374);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyEndTimeZone))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyEndTimeZone; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }

                if (apptInfoData.OPFCalendarEventCopyFreeBusyStatus != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19424);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyFreeBusyStatus))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyFreeBusyStatus; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyModDate != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19470);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyModDate))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyModDate; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyReminderDelta != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19510);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyReminderDelta))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyReminderDelta; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyStartTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19562);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyStartTime))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyStartTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyReminderTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19606);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyReminderTime))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyReminderTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopySummary != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19656);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopySummary))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopySummary; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventCopyTravelTime != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19694);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyTravelTime))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyTravelTime; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }
                if (apptInfoData.OPFCalendarEventGetAcceptStatus != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19740);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventGetAcceptStatus))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventGetAcceptStatus; sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }

                if (apptInfoData.OPFCalendarEventCopyDescription != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19776);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyDescription))
                    {
                        sEventKeyVal += olmReader.GetPreviewHtml(apptInfoData.OPFCalendarEventCopyDescription);
                        sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }

                }
                else
                          if (apptInfoData.OPFCalendarEventCopyDescriptionPlain != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19776);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventCopyDescriptionPlain))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventCopyDescriptionPlain;
                        sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }

                if (apptInfoData.OPFCalendarEventGetStartTimeZoneICSData != null)
                {
                    sEventKeyVal = Strings.Instance.Get(19822);
                    if (!string.IsNullOrEmpty(apptInfoData.OPFCalendarEventGetStartTimeZoneICSData))
                    {
                        sEventKeyVal += apptInfoData.OPFCalendarEventGetStartTimeZoneICSData;
                        sEventKeyVal += Strings.Instance.Get(18734);
                        summary.Append(sEventKeyVal); summary.AppendLine();
                    }
                }


                string strTempPath = tempPath + Strings.Instance.Get(18782);
                using (StreamWriter strm = new StreamWriter(strTempPath))
                {
                    string strContent = summary.ToString();
                    strm.Write(strContent);
                }

                if (System.IO.File.Exists(strTempPath))
                {
                    webPreview.Url = new Uri(strTempPath);
                }
            }
        }
    }
}
