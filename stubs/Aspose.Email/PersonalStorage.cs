// Stand-in for Aspose.Email's PST engine (Aspose.Email.Outlook.Pst), which needs a paid licence and no
// registry serves. No served package reads or writes the PST format, so this stand-in keeps a store in a
// plain XML file of its own, described in README.md ("The stand-in store"): FromFile reads it, the
// writing calls change it, and Dispose saves it, so a store that the program exports opens again in it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Inbox, Outbox, DeletedItems, Appointments, Contacts, Tasks, Notes, Journal, Drafts, SentItems }

    public class PersonalStorage : IDisposable
    {
        private readonly string path;
        private readonly XDocument document;
        private int nextId;
        internal bool changed;

        private PersonalStorage(string path, XDocument document)
        {
            this.path = path;
            this.document = document;
            if (document.Root.Name != "store")
            {
                throw new InvalidDataException(path + " is not a TalteLio store.");
            }
            foreach (XElement folder in document.Root.Descendants("folder"))
            {
                if (folder.Attribute("id") == null)
                {
                    folder.SetAttributeValue("id", "f" + nextId++);
                }
            }
            RootFolder = new FolderInfo(this, document.Root);
        }

        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage(path, XDocument.Load(path));
        }

        /// <summary>
        /// The writable flag is ignored in this stub, so the store can always be changed and
        /// Dispose saves the changes. Aspose.Email opens the file without write access when
        /// writable is false.
        /// </summary>
        public static PersonalStorage FromFile(string path, bool writable)
        {
            return FromFile(path);
        }

        /// <summary>
        /// The version argument is ignored here. The file is a small XML document rather than a
        /// PST, and it reaches disk only at Dispose, whereas Aspose.Email creates a PST of the
        /// requested format at once.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var storage = new PersonalStorage(path, new XDocument(new XElement("store", new XAttribute("name", Path.GetFileNameWithoutExtension(path)))));
            storage.changed = true;
            return storage;
        }

        public FolderInfo RootFolder { get; }

        public FolderInfo Store => RootFolder;

        public FolderInfo GetFolderById(string entryId)
        {
            XElement folder = document.Root.Descendants("folder").FirstOrDefault(f => (string)f.Attribute("id") == entryId);
            return folder == null ? null : new FolderInfo(this, folder);
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return MapiMessage.FromXml(messageInfo.element);
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folderType)
        {
            FolderInfo existing = RootFolder.GetSubFolders().FirstOrDefault(f => f.DisplayName == name);
            return existing ?? RootFolder.AddSubFolder(name, ContainerClassOf(folderType));
        }

        private static string ContainerClassOf(StandardIpmFolder folderType)
        {
            switch (folderType)
            {
                case StandardIpmFolder.Appointments: return "IPF.Appointment";
                case StandardIpmFolder.Contacts: return "IPF.Contact";
                case StandardIpmFolder.Tasks: return "IPF.Task";
                case StandardIpmFolder.Notes: return "IPF.StickyNote";
                case StandardIpmFolder.Journal: return "IPF.Journal";
                default: return "IPF.Note";
            }
        }

        public void Dispose()
        {
            if (changed)
            {
                document.Save(path);
                changed = false;
            }
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly XElement element;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            this.element = element;
        }

        public string DisplayName => (string)element.Attribute("name") ?? "";

        public string ContainerClass => (string)element.Attribute("class") ?? "";

        public string EntryId => (string)element.Attribute("id");

        public void ChangeDisplayName(string name)
        {
            element.SetAttributeValue("name", name);
            storage.changed = true;
        }

        public FolderInfoCollection GetSubFolders()
        {
            var folders = new FolderInfoCollection();
            folders.AddRange(element.Elements("folder").Select(f => new FolderInfo(storage, f)));
            return folders;
        }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            return GetSubFolders();
        }

        public MessageInfoCollection GetContents()
        {
            var messages = new MessageInfoCollection();
            messages.AddRange(element.Elements("message").Select(m => new MessageInfo(m)));
            return messages;
        }

        /// <summary>The names of the folders below the root down to this one, joined by the directory separator.</summary>
        public string RetrieveFullPath()
        {
            IEnumerable<string> names = element.AncestorsAndSelf("folder").Reverse().Select(f => (string)f.Attribute("name"));
            return string.Join(Path.DirectorySeparatorChar.ToString(), names);
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            var folder = new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass ?? ""), new XAttribute("id", Guid.NewGuid().ToString("N")));
            element.Add(folder);
            storage.changed = true;
            return new FolderInfo(storage, folder);
        }

        public void AddMessage(MapiMessage message)
        {
            element.Add(message.ToXml());
            storage.changed = true;
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public class MessageInfo
    {
        internal readonly XElement element;

        internal MessageInfo(XElement element)
        {
            this.element = element;
        }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }
}
