using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;

namespace TalteLio
{
	public class clsFolderList
	{
		public FolderInfo folderInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folder = value;
			}
		}

		public System.Windows.Forms.TreeNode TreeNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.treeNode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.treeNode = value;
			}
		}

		public string FullPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fullPath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.fullPath = value;
			}
		}

		public List<MapiMessage> MessageList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.messageList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.messageList = value;
			}
		}

		public List<clsMessageHeader> MessageHeaderList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.messageHeaderList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.messageHeaderList = value;
			}
		}

		private FolderInfo folder;

		private System.Windows.Forms.TreeNode treeNode;

		private string fullPath;

		private List<MapiMessage> messageList;

		private List<clsMessageHeader> messageHeaderList;
	}
}
