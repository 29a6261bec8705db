using System.Runtime.CompilerServices;

namespace TalteLio
{
	public class clsMessageHeader
	{
		public int Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.number;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.number = value;
			}
		}

		public string cPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.containerPath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.containerPath = value;
			}
		}

		public bool HasAttachment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.hasAttachment;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.hasAttachment = value;
			}
		}

		public bool Mail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isMail;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.isMail = value;
			}
		}

		public string From
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.from;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.from = value;
			}
		}

		public string Subject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.subject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.subject = value;
			}
		}

		public string Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.date;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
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
