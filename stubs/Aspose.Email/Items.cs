// Stand-in for Aspose.Email's contact, appointment and task items (Aspose.Email.Outlook): the members that
// the preview reads, filled by MapiMessage.ToMapiMessageItem from the message's named fields, each field
// named by the path of its member (for instance "PhysicalAddresses.HomeAddress.City").
using System;

namespace Aspose.Email.Outlook
{
    public class MapiContact
    {
        public ContactName NameInfo { get; set; }
        public ContactProfession ProfessionalInfo { get; set; }
        public ContactPersonal PersonalInfo { get; set; }
        public ContactAddresses PhysicalAddresses { get; set; }
        public ContactElectronicAddresses ElectronicAddresses { get; set; }
        public ContactTelephones Telephones { get; set; }
    }

    public class ContactName
    {
        public string DisplayName { get; set; }
        public string Initials { get; set; }
        public string Nickname { get; set; }
    }

    public class ContactProfession
    {
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Title { get; set; }
        public string Assistant { get; set; }
    }

    public class ContactPersonal
    {
        public string PersonalHomePage { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
    }

    public class ContactAddresses
    {
        public ContactAddress HomeAddress { get; set; }
        public ContactAddress WorkAddress { get; set; }
        public ContactAddress OtherAddress { get; set; }
    }

    public class ContactAddress
    {
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string PostalCode { get; set; }
        public string PostOfficeBox { get; set; }
        public string StateOrProvince { get; set; }
        public string Street { get; set; }
    }

    public class ContactElectronicAddresses
    {
        public ContactElectronicAddress Email1 { get; set; }
        public ContactElectronicAddress Email2 { get; set; }
        public ContactElectronicAddress Email3 { get; set; }
        public ContactElectronicAddress HomeFax { get; set; }
        public ContactElectronicAddress BusinessFax { get; set; }
    }

    public class ContactElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
    }

    public class ContactTelephones
    {
        public string AssistantTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
    }

    public class MapiCalendar
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Location { get; set; }
        public string Subject { get; set; }
    }

    public class MapiTask
    {
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public string Subject { get; set; }
    }
}
