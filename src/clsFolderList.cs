/*
 * Groups one folder's data in one object: the folder info, a tree node, a path string, a list of
 * messages and a list of headers. Each property reads or writes its own field directly, with no
 * checks.
 */
using System.Collections.Generic;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;

namespace TalteLio
{
	public class clsFolderList
	{
		public FolderInfo folderInfo
		{
			get
			{
				return this.folder;
			}
			set
			{
				this.folder = value;
			}
		}

		public System.Windows.Forms.TreeNode TreeNode
		{
			get
			{
				return this.treeNode;
			}
			set
			{
				this.treeNode = value;
			}
		}

		public string FullPath
		{
			get
			{
				return this.fullPath;
			}
			set
			{
				this.fullPath = value;
			}
		}

		public List<MapiMessage> MessageList
		{
			get
			{
				return this.messageList;
			}
			set
			{
				this.messageList = value;
			}
		}

		public List<clsMessageHeader> MessageHeaderList
		{
			get
			{
				return this.messageHeaderList;
			}
			set
			{
				this.messageHeaderList = value;
			}
		}

		private FolderInfo folder;

		private System.Windows.Forms.TreeNode treeNode;

		private string fullPath;

		/// <summary>
		/// Neither list is created here, so both stay null until a caller assigns them.
		/// </summary>
		private List<MapiMessage> messageList;

		private List<clsMessageHeader> messageHeaderList;
	}
}
