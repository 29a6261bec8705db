// Stand-in for Aspose.Email's save options (Aspose.Email.Mail): which format MapiMessage.Save writes.
namespace Aspose.Email.Mail
{
    public enum MailMessageSaveType { EmlFormat, EmlxFormat, HtmlFormat }

    public class SaveOptions
    {
        private SaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        public MailMessageSaveType SaveType { get; }

        public static SaveOptions DefaultEml => new SaveOptions(MailMessageSaveType.EmlFormat);

        public static SaveOptions DefaultHtml => new SaveOptions(MailMessageSaveType.HtmlFormat);

        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
        {
            return new SaveOptions(saveType);
        }
    }
}
