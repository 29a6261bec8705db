/*
 * Holds one message's header values: a number, a path string, attachment and mail flags, sender,
 * subject and date. Each property passes straight through to its own field without checks, so
 * unset strings stay null.
 */
namespace TalteLio
{
	public class clsMessageHeader
	{
		public int Number
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}

		public string cPath
		{
			get
			{
				return this.containerPath;
			}
			set
			{
				this.containerPath = value;
			}
		}

		public bool HasAttachment
		{
			get
			{
				return this.hasAttachment;
			}
			set
			{
				this.hasAttachment = value;
			}
		}

		public bool Mail
		{
			get
			{
				return this.isMail;
			}
			set
			{
				this.isMail = value;
			}
		}

		public string From
		{
			get
			{
				return this.from;
			}
			set
			{
				this.from = value;
			}
		}

		public string Subject
		{
			get
			{
				return this.subject;
			}
			set
			{
				this.subject = value;
			}
		}

		/// <summary>
		/// Date is kept as a string, so any formatting, parsing or ordering by date is left to the
		/// code that sets or reads it.
		/// </summary>
		public string Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		private int number;

		private string containerPath;

		private bool hasAttachment;

		private bool isMail;

		private string from;

		private string subject;

		private string date;
	}
}
