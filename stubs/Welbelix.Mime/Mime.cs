// Stand-in for the outside MIME writer (the Welbelix Mime family), which no registry serves: the message
// that the EML and vbrief exports build, written by Mime.ToFile as a real MIME message through MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Welbelix
{
    public enum MediaType_enum { Text_plain, Text_html, Multipart_mixed, Application_octet_stream }

    public enum ContentDisposition_enum { Attachment, Inline }

    public enum ContentTransferEncoding_enum { Base64, QuotedPrintable }

    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }

        public string DisplayName { get; }
        public string EmailAddress { get; }
    }

    public class AddressList : List<MailboxAddress>
    {
        internal void CopyTo(InternetAddressList list)
        {
            foreach (MailboxAddress address in this)
            {
                list.Add(new MimeKit.MailboxAddress(address.DisplayName.Trim(), address.EmailAddress.Trim()));
            }
        }
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        public MimeEntity Add()
        {
            var entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    public class MimeEntity
    {
        private byte[] data;

        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public MediaType_enum ContentType { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; }
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public string DataText { get; set; }
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();

        public void DataFromFile(string fileName)
        {
            data = File.ReadAllBytes(fileName);
        }

        internal MimeKit.MimeEntity ToMimeKit()
        {
            string[] type = ContentType.ToString().ToLowerInvariant().Split(new[] { '_' }, 2);
            string subtype = type[1].Replace('_', '-');
            if (type[0] == "multipart")
            {
                var multipart = new Multipart(subtype);
                ChildEntities.ForEach(child => multipart.Add(child.ToMimeKit()));
                return multipart;
            }
            MimePart part = type[0] == "text" ? new TextPart(subtype) { Text = DataText ?? "" } : new MimePart(type[0], subtype) { Content = new MimeContent(new MemoryStream(data ?? new byte[0])) };
            part.ContentTransferEncoding = ContentTransferEncoding == ContentTransferEncoding_enum.Base64 ? ContentEncoding.Base64 : ContentEncoding.QuotedPrintable;
            part.ContentDisposition = new MimeKit.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment ? "attachment" : "inline") { FileName = ContentDisposition_FileName };
            return part;
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; } = new MimeEntity();

        public void ToFile(string fileName)
        {
            var message = new MimeMessage();
            MainEntity.From?.CopyTo(message.From);
            MainEntity.To?.CopyTo(message.To);
            MainEntity.Cc?.CopyTo(message.Cc);
            MainEntity.Bcc?.CopyTo(message.Bcc);
            if (MainEntity.Date != default(DateTime))
            {
                message.Date = MainEntity.Date;
            }
            message.Subject = MainEntity.Subject ?? "";
            message.Body = MainEntity.ToMimeKit();
            message.WriteTo(fileName);
        }
    }
}
