namespace GardeLin
{
	/// <summary>
	/// Task info from the TaskCopy
	/// </summary>
	public class TaskInfoData
	{
		/// <summary>
		/// Task Reminder
		/// </summary>
		string _reminderTime;
		public string OPFTaskCopyReminderTime { get { return _reminderTime; } set { _reminderTime = value; } }

		/// <summary>
		/// Task done
		/// </summary>
		string _taskCompleted;
		public string OPFTaskCopyCompletedDateTime { get { return _taskCompleted; } set { _taskCompleted = value; } }

		/// <summary>
		/// Task ModDate
		/// </summary>
		string _taskModDate;
		public string OPFTaskCopyModDate { get { return _taskModDate; } set { _taskModDate = value; } }

		/// <summary>
		/// Task subject
		/// </summary>
		string _taskSubjectName;//task subject name
		public string OPFTaskCopyName { get { return _taskSubjectName; } set { _taskSubjectName = value; } }

		/// <summary>
		/// Task Note Rich
		/// </summary>
		string _taskNote;
		/// <summary>
		/// Rich form of the note; the plain form is a separate property, and nothing here keeps the
		/// two in step.
		/// </summary>
		public string OPFTaskCopyNote { get { return _taskNote; } set { _taskNote = value; } }

		/// <summary>
		/// Task Note Plain
		/// </summary>
		string _taskNotePlain;
		public string OPFTaskCopyNotePlain { get { return _taskNotePlain; } set { _taskNotePlain = value; } }

		/// <summary>
		/// Task priority
		/// </summary>
		string _taskPriority;
		/// <summary>
		/// Priority is stored as text with no range check, so any string, including null, is
		/// accepted.
		/// </summary>
		public string OPFTaskGetPriority { get { return _taskPriority; } set { _taskPriority = value; } }

		/// <summary>
		/// Task DueDateTime
		/// </summary>
		string _taskDueDateTime;
		/// <summary>
		/// Kept as an unparsed string with no format check, so callers comparing dates must parse
		/// it themselves.
		/// </summary>
		public string OPFTaskCopyDueDateTime { get { return _taskDueDateTime; } set { _taskDueDateTime = value; } }
	}

	/// <summary>
	/// Note info from the NoteCopy
	/// </summary>
	public class NoteInfoData
	{
		/// <summary>
		/// Every field stays null until set, so readers should expect null rather than an empty
		/// string for values never copied.
		/// </summary>
		string _creationDate;
		/// <summary>
		/// Note Date of creation
		/// </summary>
		public string OPFNoteCopyCreationDate { get { return _creationDate; } set { _creationDate = value; } }

		string _modDate;
		/// <summary>
		/// Note ModDate
		/// </summary>
		public string OPFNoteCopyModDate { get { return _modDate; } set { _modDate = value; } }

		string _text;
		/// <summary>
		/// Note Text
		/// </summary>
		public string OPFNoteCopyText { get { return _text; } set { _text = value; } }

		string _title;
		/// <summary>
		/// Note title
		/// </summary>
		public string OPFNoteCopyTitle { get { return _title; } set { _title = value; } }
	}
}
