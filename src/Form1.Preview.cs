/*
 * Shows the item picked in the message list in a preview pane. The row's first column is read as
 * an index, and the MapiMessage is taken from the open folder's MessageList or, when that is null,
 * from the form's messageList. The header boxes are filled from the recipients and the row's
 * sub-items. Attachments are saved to the temp folder so fileIcons can give each list entry an
 * icon, and the body goes to a temp file whose extension follows the body type. Contacts,
 * appointments and tasks also get a field file and an index.htm in dataFolder that frames both
 * files; other items load the body file straight into wbMain.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.IO;
using Welbelix;
using MarkupConverter;
using Aspose.Email;
using Aspose.Email.Outlook;
using Mellelin;


namespace TalteLio
{
    public partial class Form1 : Form
    {
/// <summary>
/// Does nothing when no row is selected. An exception outside the inner guarded blocks is swallowed
/// by the outer catch, which can leave the preview partly updated.
/// </summary>
private void OnMessageSelected(object sender, EventArgs e)
{
if (emailListView.SelectedItem != null)
{
string indexText = "";
OLVListItem item = emailListView.SelectedItem;
// The row's Text must hold the message's position in the source list, so "7" selects element 7.
// Text that is not a number throws in int.Parse and ends the handler silently.
indexText = item.Text;
try
{
int num = int.Parse(indexText);
MapiMessage msg = null;
// When the folder has no MessageList, the index is looked up in the form-level messageList
// instead. Either list must use the same numbering as the rows.
if (selectedFolder.MessageList == null)
{
msg = messageList[num];
}
else
{
msg = selectedFolder.MessageList[num];
}
if (msg != null)
{
// Each recipient is appended as name##address##, so two To recipients give "N1##E1##N2##E2##". The
// text boxes show these joined strings as they are.
var toList = "";
var ccList = "";
var bccList = "";
try
{
// If walking the recipients fails, whatever was collected so far is kept and the preview goes on.
foreach (MapiRecipient recipient in msg.Recipients)
{
if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
toList += recipient.DisplayName + "##" + recipient.EmailAddress + "##";
if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
ccList += recipient.DisplayName + "##" + recipient.EmailAddress + "##";
if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
bccList += recipient.DisplayName + "##" + recipient.EmailAddress + "##";
}
}
catch { }
// Sender, subject and date come from the row's sub-items 3, 4 and 5, not from msg, so they must
// match the column order used when rows are added.
fromTextBox.Text = emailListView.SelectedItem.SubItems[3].Text;
subjectTextBox.Text = emailListView.SelectedItem.SubItems[4].Text;
dateTextBox.Text = emailListView.SelectedItem.SubItems[5].Text;
toTextBox.Text = toList;
ccTextBox.Text = ccList;
// The list is cleared first so a new selection never shows the previous message's attachments.
attachmentListView.Items.Clear();
if (msg.Attachments.Count > 0)
{
foreach (MapiAttachment attachment in msg.Attachments)
{
try
{
// Path.GetFileName strips any directory part from the attachment name, so the copy lands directly
// in the temp folder. The file must exist on disk before AddFileIcon reads its path. An attachment
// that fails is skipped without stopping the rest.
var tempFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(attachment.FileName));

WriteBytesToFile(tempFile, attachment.BinaryData);
attachmentListView.Items.Add(attachment.FileName, fileIcons.AddFileIcon(tempFile));
}
catch { }
}
}
// The body file name is fixed, and File.WriteAllText replaces the previous body on each selection.
// HTML and RTF bodies both end up as bodytemp.html, with RTF passed through ConvertRtfToHtml
// first; plain text goes to bodytemp.txt.
var file = Path.GetTempPath();
if (msg.BodyType == BodyContentType.Html)
{
file = file + "//bodytemp.html";
File.WriteAllText(file, msg.BodyHtml);
}
else if (msg.BodyType == BodyContentType.PlainText)
{
file = file + "//bodytemp.txt";
File.WriteAllText(file, msg.Body);
}
else
{
file = file + "//bodytemp.html";
File.WriteAllText(file, ConvertRtfToHtml(msg.BodyRtf));
}
// The message class is matched by lower-cased substring, and the first matching branch wins: a
// class containing both "contact" and "task" is shown as a contact.
if (msg.MessageClass.ToLower().Contains("contact"))
{
// vcf collects "label: value" pairs separated by " BRROR0 " and adds only non-empty fields. A
// contact with only a display name and a mobile number yields "FMINAME: N BRROR0 PHONE_CELL: M
// BRROR0 ".
var vcf = "";
// The result of ToMapiMessageItem is cast straight to MapiContact. If the item converts to another
// type, the cast throws and the outer catch ends the preview.
var contact = (MapiContact)msg.ToMapiMessageItem();
var fname = contact.NameInfo.DisplayName;
if (!string.IsNullOrEmpty(fname))
vcf = vcf + "FMINAME: " + fname + " BRROR0 ";
var fcompany = contact.ProfessionalInfo.CompanyName;
if (!string.IsNullOrEmpty(fcompany))
vcf = vcf + "FORGNAME: " + fcompany + " BRROR0 ";
var fdepartment = contact.ProfessionalInfo.DepartmentName;
if (!string.IsNullOrEmpty(fdepartment))
vcf = vcf + "FDEPNAME: " + fdepartment + " BRROR0 ";
var fmanager = contact.ProfessionalInfo.ManagerName;
if (!string.IsNullOrEmpty(fmanager))
vcf = vcf + "FINBOSS: " + fmanager + " BRROR0 ";
var foffice = contact.ProfessionalInfo.OfficeLocation;
if (!string.IsNullOrEmpty(foffice))
vcf = vcf + "FOFFICE: " + foffice + " BRROR0 ";
var fprofession = contact.ProfessionalInfo.Profession;
if (!string.IsNullOrEmpty(fprofession))
vcf = vcf + "FOCCUPATION: " + fprofession + " BRROR0 ";
var ftitle = contact.ProfessionalInfo.Title;
if (!string.IsNullOrEmpty(ftitle))
vcf = vcf + "FPOSITION: " + ftitle + " BRROR0 ";
var fassistant = contact.ProfessionalInfo.Assistant;
if (!string.IsNullOrEmpty(fassistant))
vcf = vcf + "FASSIST: " + fassistant + " BRROR0 ";
var fwebpage = contact.PersonalInfo.PersonalHomePage;
if (!string.IsNullOrEmpty(fwebpage))
vcf = vcf + "FWEBEXTRA: " + fwebpage + " BRROR0 ";
var fbizpage = contact.PersonalInfo.BusinessHomePage;
if (!string.IsNullOrEmpty(fbizpage))
vcf = vcf + "FWEBBIZ: " + fbizpage + " BRROR0 ";
var fspouse = contact.PersonalInfo.SpouseName;
if (!string.IsNullOrEmpty(fspouse))
vcf = vcf + "FUPRUGA: " + fspouse + " BRROR0 ";
var fhoaddress = contact.PhysicalAddresses.HomeAddress.Address;
if (!string.IsNullOrEmpty(fhoaddress))
vcf = vcf + "FHOMEADD: " + fhoaddress + " BRROR0 ";
var fhocity = contact.PhysicalAddresses.HomeAddress.City;
if (!string.IsNullOrEmpty(fhocity))
vcf = vcf + "FHOMECITY: " + fhocity + " BRROR0 ";
var fhocountry = contact.PhysicalAddresses.HomeAddress.Country;
if (!string.IsNullOrEmpty(fhocountry))
vcf = vcf + "FHOMECOUNTRY: " + fhocountry + " BRROR0 ";
var fhocountcode = contact.PhysicalAddresses.HomeAddress.CountryCode;
if (!string.IsNullOrEmpty(fhocountcode))
vcf = vcf + "FHOMECOUNTRYCODE: " + fhocountcode + " BRROR0 ";
var fhopostcode = contact.PhysicalAddresses.HomeAddress.PostalCode;
if (!string.IsNullOrEmpty(fhopostcode))
vcf = vcf + "FHOMEZIP: " + fhopostcode + " BRROR0 ";
var fhopostoffb = contact.PhysicalAddresses.HomeAddress.PostOfficeBox;
if (!string.IsNullOrEmpty(fhopostoffb))
vcf = vcf + "FHOPOB: " + fhopostoffb + " BRROR0 ";
var fhostate = contact.PhysicalAddresses.HomeAddress.StateOrProvince;
if (!string.IsNullOrEmpty(fhostate))
vcf = vcf + "FHOMESTATE: " + fhostate + " BRROR0 ";
var fhostreet = contact.PhysicalAddresses.HomeAddress.Street;
if (!string.IsNullOrEmpty(fhostreet))
vcf = vcf + "FHOMESTREET: " + fhostreet + " BRROR0 ";
var wkaddress = contact.PhysicalAddresses.WorkAddress.Address;
if (!string.IsNullOrEmpty(wkaddress))
vcf = vcf + "FWORKADD: " + wkaddress + " BRROR0 ";
var wkcity = contact.PhysicalAddresses.WorkAddress.City;
if (!string.IsNullOrEmpty(wkcity))
vcf = vcf + "FWORKCITY: " + wkcity + " BRROR0 ";
var wkcountry = contact.PhysicalAddresses.WorkAddress.Country;
if (!string.IsNullOrEmpty(wkcountry))
vcf = vcf + "FWORKCOUNTRY: " + wkcountry + " BRROR0 ";
var wkcountcode = contact.PhysicalAddresses.WorkAddress.CountryCode;
if (!string.IsNullOrEmpty(wkcountcode))
vcf = vcf + "FWORKCOUNTRYCODE: " + wkcountcode + " BRROR0 ";
var wkpostcode = contact.PhysicalAddresses.WorkAddress.PostalCode;
if (!string.IsNullOrEmpty(wkpostcode))
vcf = vcf + "FWORKZIP: " + wkpostcode + " BRROR0 ";
var wkpostoffb = contact.PhysicalAddresses.WorkAddress.PostOfficeBox;
if (!string.IsNullOrEmpty(wkpostoffb))
vcf = vcf + "FWORKPOB: " + wkpostoffb + " BRROR0 ";
var wkstate = contact.PhysicalAddresses.WorkAddress.StateOrProvince;
if (!string.IsNullOrEmpty(wkstate))
vcf = vcf + "FWORKSTATE: " + wkstate + " BRROR0 ";
var wkstreet = contact.PhysicalAddresses.WorkAddress.Street;
if (!string.IsNullOrEmpty(wkstreet))
vcf = vcf + "FWORKSTREET: " + wkstreet + " BRROR0 ";
var otaddress = contact.PhysicalAddresses.OtherAddress.Address;
if (!string.IsNullOrEmpty(otaddress))
vcf = vcf + "FOTHERADD: " + otaddress + " BRROR0 ";
var otcity = contact.PhysicalAddresses.OtherAddress.City;
if (!string.IsNullOrEmpty(otcity))
vcf = vcf + "FOTHERCITY: " + otcity + " BRROR0 ";
var otcountry = contact.PhysicalAddresses.OtherAddress.Country;
if (!string.IsNullOrEmpty(otcountry))
vcf = vcf + "FOTHERCOUNTRY: " + otcountry + " BRROR0 ";
var otcountcode = contact.PhysicalAddresses.OtherAddress.CountryCode;
if (!string.IsNullOrEmpty(otcountcode))
vcf = vcf + "FOTHERCOUNTRYCODE: " + otcountcode + " BRROR0 ";
var otpostcode = contact.PhysicalAddresses.OtherAddress.PostalCode;
if (!string.IsNullOrEmpty(otpostcode))
vcf = vcf + "FOTHERZIP: " + otpostcode + " BRROR0 ";
var otpostoffb = contact.PhysicalAddresses.OtherAddress.PostOfficeBox;
if (!string.IsNullOrEmpty(otpostoffb))
vcf = vcf + "FOTHPOB: " + otpostoffb + " BRROR0 ";
var otstate = contact.PhysicalAddresses.OtherAddress.StateOrProvince;
if (!string.IsNullOrEmpty(otstate))
vcf = vcf + "FOTHERSTATE: " + otstate + " BRROR0 ";
var otstreet = contact.PhysicalAddresses.OtherAddress.Street;
if (!string.IsNullOrEmpty(otstreet))
vcf = vcf + "FOTHERSTREET: " + otstreet + " BRROR0 ";
var email1dn = contact.ElectronicAddresses.Email1.DisplayName;
if (!string.IsNullOrEmpty(email1dn))
vcf = vcf + "UPEMAIL1: " + email1dn + " BRROR0 ";
var email1add = contact.ElectronicAddresses.Email1.EmailAddress;
if (!string.IsNullOrEmpty(email1add))
vcf = vcf + "EMAIL_ADDRESS1: " + email1add + " BRROR0 ";
var email2dn = contact.ElectronicAddresses.Email2.DisplayName;
if (!string.IsNullOrEmpty(email2dn))
vcf = vcf + "UPEMAIL2: " + email2dn + " BRROR0 ";
var email2add = contact.ElectronicAddresses.Email2.EmailAddress;
if (!string.IsNullOrEmpty(email2add))
vcf = vcf + "EMAIL_ADDRESS2: " + email2add + " BRROR0 ";
var email3dn = contact.ElectronicAddresses.Email3.DisplayName;
if (!string.IsNullOrEmpty(email3dn))
vcf = vcf + "UPEMAIL3: " + email3dn + " BRROR0 ";
var email3add = contact.ElectronicAddresses.Email3.EmailAddress;
if (!string.IsNullOrEmpty(email3add))
vcf = vcf + "EMAIL_ADDRESS3: " + email3add + " BRROR0 ";
var ctassistant = contact.Telephones.AssistantTelephoneNumber;
if (!string.IsNullOrEmpty(ctassistant))
vcf = vcf + "PHONE_ASSISTANT: " + ctassistant + " BRROR0 ";
var ctbiz2 = contact.Telephones.Business2TelephoneNumber;
if (!string.IsNullOrEmpty(ctbiz2))
vcf = vcf + "PHONE_BUSINESS1: " + ctbiz2 + " BRROR0 ";
var ctbiz = contact.Telephones.BusinessTelephoneNumber;
if (!string.IsNullOrEmpty(ctbiz))
vcf = vcf + "PHONE_BUSINESS: " + ctbiz + " BRROR0 ";
var ctcallback = contact.Telephones.CallbackTelephoneNumber;
if (!string.IsNullOrEmpty(ctcallback))
vcf = vcf + "PHONE_CALLBACK: " + ctcallback + " BRROR0 ";
var ctfaxhome = contact.ElectronicAddresses.HomeFax.FaxNumber;
if (!string.IsNullOrEmpty(ctfaxhome))
vcf = vcf + "PHONE_FAX_HOME: " + ctfaxhome + " BRROR0 ";
var ctfaxbiz = contact.ElectronicAddresses.BusinessFax.FaxNumber;
if (!string.IsNullOrEmpty(ctfaxbiz))
vcf = vcf + "PHONE_FAX_WORK: " + ctfaxbiz + " BRROR0 ";
var cacarphone = contact.Telephones.CarTelephoneNumber;
if (!string.IsNullOrEmpty(cacarphone))
vcf = vcf + "PHONE_CAR: " + cacarphone + " BRROR0 ";
var ccophone = contact.Telephones.CompanyMainTelephoneNumber;
if (!string.IsNullOrEmpty(ccophone))
vcf = vcf + "PHONE_COMP_MAIN: " + ccophone + " BRROR0 ";
var hphome2 = contact.Telephones.Home2TelephoneNumber;
if (!string.IsNullOrEmpty(hphome2))
vcf = vcf + "PHONE_HOME1: " + hphome2 + " BRROR0 ";
var hphome = contact.Telephones.HomeTelephoneNumber;
if (!string.IsNullOrEmpty(hphome))
vcf = vcf + "PHONE_HOME: " + hphome + " BRROR0 ";
var hpisdn = contact.Telephones.IsdnNumber;
if (!string.IsNullOrEmpty(hpisdn))
vcf = vcf + "PHONE_ISDN: " + hpisdn + " BRROR0 ";
var hpmobile = contact.Telephones.MobileTelephoneNumber;
if (!string.IsNullOrEmpty(hpmobile))
vcf = vcf + "PHONE_CELL: " + hpmobile + " BRROR0 ";
var hpother = contact.Telephones.OtherTelephoneNumber;
if (!string.IsNullOrEmpty(hpother))
vcf = vcf + "PHONE_OTHER: " + hpother + " BRROR0 ";
var ctpager = contact.Telephones.PagerTelephoneNumber;
if (!string.IsNullOrEmpty(ctpager))
vcf = vcf + "PHONE_PAGER: " + ctpager + " BRROR0 ";
var ctphone = contact.Telephones.PrimaryTelephoneNumber;
if (!string.IsNullOrEmpty(ctphone))
vcf = vcf + "PHONE_PRIMARY: " + ctphone + " BRROR0 ";
var raphone = contact.Telephones.RadioTelephoneNumber;
if (!string.IsNullOrEmpty(raphone))
vcf = vcf + "PHONE_RADIO: " + raphone + " BRROR0 ";
var ctphonem = contact.Telephones.TelexNumber;
if (!string.IsNullOrEmpty(ctphonem))
vcf = vcf + "PHONE_TELEX: " + ctphonem + " BRROR0 ";
var cttty = contact.Telephones.TtyTddPhoneNumber;
if (!string.IsNullOrEmpty(cttty))
vcf = vcf + "PHONE_TTY: " + cttty + " BRROR0 ";
var initi = contact.NameInfo.Initials;
if (!string.IsNullOrEmpty(initi))
vcf = vcf + "INITIALS: " + initi + " BRROR0 ";
var nick = contact.NameInfo.Nickname;
if (!string.IsNullOrEmpty(nick))
vcf = vcf + "NICKNAME: " + nick + " BRROR0 ";
// Any older VcardData.txt is deleted before writing, so the file holds only this item's fields,
// encoded as UTF-8.
var contfile = dataFolder + "\\VcardData.txt";
if (File.Exists(contfile))
{
File.Delete(contfile);
}
StreamWriter writer = new StreamWriter(contfile, false, Encoding.UTF8);
try
{
writer.Write(vcf);
writer.Close();
}
finally { if (writer != null) writer.Dispose(); }
var htmlfil = "";
// The page holds two iframes, one for the field file and one for the body file written above, so
// wbMain shows both together.
var htmlvc = "<!DOCTYPE html PUBLIC \" -//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"> ";
htmlvc = htmlvc + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head> <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /> <title></title></head>";
htmlvc = htmlvc + "<iframe src=\"" + contfile + "\"></iframe>";
htmlvc = htmlvc + "<iframe src=\"" + file + "\"></iframe>";
htmlvc += "</html>";
// A failure while writing index.htm is swallowed. htmlfil may then be set while the file is
// absent, which the File.Exists test below covers.
try 
{
htmlfil = dataFolder + "\\index.htm";
if (File.Exists(htmlfil))
{
File.Delete(htmlfil);
}
StreamWriter writer1 = new StreamWriter(htmlfil, false, Encoding.UTF8);
try
{
writer1.Write(htmlvc);
writer1.Close();
}
finally { if (writer1 != null) writer1.Dispose(); }
}
catch { }
// wbMain only navigates when index.htm exists; otherwise it keeps showing its previous page.
if (htmlfil != "" && File.Exists(htmlfil))
wbMain.Url = new Uri(htmlfil);
}
else if (msg.MessageClass.ToLower().Contains("appointment"))
{
// Appointments reuse the contact branch's file names and page layout with start date, end date,
// location and subject. The location is written under the CAL_COMPLETION label.
var vcf = "";
var contact = (MapiCalendar)msg.ToMapiMessageItem();
var sdate = contact.StartDate.ToString();
if (!string.IsNullOrEmpty(sdate))
vcf = vcf + "CAL_START_DATE: " + sdate + " BRROR0 ";
var edate = contact.EndDate.ToString();
if (!string.IsNullOrEmpty(edate))
vcf = vcf + "CAL_END_DATE: " + edate + " BRROR0 ";
// Location and Subject are checked for null and then for empty, so neither a null nor an empty
// string adds a line.
if (contact.Location != null)
{
var location = contact.Location;
if (!string.IsNullOrEmpty(location))
vcf = vcf + "CAL_COMPLETION: " + location + " BRROR0 ";
}
if (contact.Subject != null)
{
var subject = contact.Subject;
if (!string.IsNullOrEmpty(subject))
vcf = vcf + "CAL_NOTE: " + subject + " BRROR0 ";
}
// These are the same paths as in the contact branch, so viewing an appointment replaces any
// contact data left from an earlier selection.
var contfile = dataFolder + "\\VcardData.txt";
if (File.Exists(contfile))
{
File.Delete(contfile);
}
StreamWriter writer = new StreamWriter(contfile, false, Encoding.UTF8);
try
{
writer.Write(vcf);
writer.Close();
}
finally { if (writer != null) writer.Dispose(); }
var htmlfil = "";
var htmlvc = "<!DOCTYPE html PUBLIC \" -//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"> ";
htmlvc = htmlvc + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head> <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /> <title></title></head>";
htmlvc = htmlvc + "<iframe src=\"" + contfile + "\"></iframe>";
htmlvc = htmlvc + "<iframe src=\"" + file + "\"></iframe>";
htmlvc += "</html>";
try
{
htmlfil = dataFolder + "\\index.htm";
if (File.Exists(htmlfil))
{
File.Delete(htmlfil);
}
StreamWriter writer1 = new StreamWriter(htmlfil, false, Encoding.UTF8);
try
{
writer1.Write(htmlvc);
writer1.Close();
}
finally { if (writer1 != null) writer1.Dispose(); }
}
catch { }
if (htmlfil != "" && File.Exists(htmlfil))
wbMain.Url = new Uri(htmlfil);
}
else if (msg.MessageClass.ToLower().Contains("task"))
{
// Tasks write DueDate under the CAL_END_DATE label and have no location line.
var vcf = "";
var contact = (MapiTask)msg.ToMapiMessageItem();
var sdate = contact.StartDate.ToString();
if (!string.IsNullOrEmpty(sdate))
vcf = vcf + "CAL_START_DATE: " + sdate + " BRROR0 ";
var edate = contact.DueDate.ToString();
if (!string.IsNullOrEmpty(edate))
vcf = vcf + "CAL_END_DATE: " + edate + " BRROR0 ";
if (contact.Subject != null)
{
var subject = contact.Subject;
if (!string.IsNullOrEmpty(subject))
vcf = vcf + "CAL_NOTE: " + subject + " BRROR0 ";
}
var contfile = dataFolder + "\\VcardData.txt";
if (File.Exists(contfile))
{
File.Delete(contfile);
}
StreamWriter writer = new StreamWriter(contfile, false, Encoding.UTF8);
try
{
writer.Write(vcf);
writer.Close();
}
finally { if (writer != null) writer.Dispose(); }
var htmlfil = "";
var htmlvc = "<!DOCTYPE html PUBLIC \" -//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"> ";
htmlvc = htmlvc + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head> <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /> <title></title></head>";
htmlvc = htmlvc + "<iframe src=\"" + contfile + "\"></iframe>";
htmlvc = htmlvc + "<iframe src=\"" + file + "\"></iframe>";
htmlvc += "</html>";
try
{
htmlfil = dataFolder + "\\index.htm";
if (File.Exists(htmlfil))
{
File.Delete(htmlfil);
}
StreamWriter writer1 = new StreamWriter(htmlfil, false, Encoding.UTF8);
try
{
writer1.Write(htmlvc);
writer1.Close();
}
finally { if (writer1 != null) writer1.Dispose(); }
}
catch { }
if (htmlfil != "" && File.Exists(htmlfil))
wbMain.Url = new Uri(htmlfil);
}
else
{
// Ordinary messages skip the field file and load the body file itself. A plain-text body opens as
// a .txt file and the others as .html pages.
if (file != "" && File.Exists(file))
wbMain.Url = new Uri(file);
}
}
}
catch { }
}
}
}
}
