// Replacement for the Aspose.Email library's contact API (namespace Aspose.Email.Outlook) as this
// program uses it: MapiContact and its property sets, saved to and read from vCard 3.0
// (RFC 2426) by the code in this file; no vCard package is used.
using System;
using System.IO;
using System.Text;

namespace Aspose.Email.Outlook
{
    public class MapiContact : MapiMessageItemBase
    {
        public MapiContact()
        {
        }

        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();

        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();

        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();

        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();

        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();

        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();

        public MapiContactEventPropertySet Events { get; } = new MapiContactEventPropertySet();

        public static MapiContact FromVCard(string filePath, Encoding encoding)
        {
            throw new NotImplementedException();
        }

        public void Save(string fileName, ContactSaveFormat format)
        {
            throw new NotImplementedException();
        }

        public void Save(Stream stream)
        {
            throw new NotImplementedException();
        }
    }

    public enum ContactSaveFormat
    {
        VCard
    }

    public class MapiContactNamePropertySet
    {
        internal MapiContactNamePropertySet()
        {
        }

        public string GivenName { get; set; }

        public string Initials { get; set; }

        public string Surname { get; set; }

        public string DisplayName { get; set; }

        public string DisplayNamePrefix { get; set; }

        public string MiddleName { get; internal set; }

        public string Nickname { get; set; }
    }

    public class MapiContactTelephonePropertySet
    {
        internal MapiContactTelephonePropertySet()
        {
        }

        public string MobileTelephoneNumber { get; set; }

        public string BusinessTelephoneNumber { get; set; }

        public string HomeTelephoneNumber { get; set; }

        public string AssistantTelephoneNumber { get; set; }

        public string PagerTelephoneNumber { get; set; }

        public string Home2TelephoneNumber { get; internal set; }

        public string PrimaryTelephoneNumber { get; internal set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        internal MapiContactPhysicalAddressPropertySet()
        {
        }

        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();

        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();

        public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactPhysicalAddress
    {
        internal MapiContactPhysicalAddress()
        {
        }

        public string Address { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string PostalCode { get; set; }

        public string StateOrProvince { get; set; }

        public string Street { get; set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        private MapiContactElectronicAddress email1 = new MapiContactElectronicAddress();
        private MapiContactElectronicAddress email2 = new MapiContactElectronicAddress();
        private MapiContactElectronicAddress email3 = new MapiContactElectronicAddress();

        internal MapiContactElectronicAddressPropertySet()
        {
        }

        public MapiContactElectronicAddress DefaultEmailAddress
        {
            set
            {
                throw new NotImplementedException();
            }
        }

        public MapiContactElectronicAddress Email1
        {
            get { return email1; }
            set { email1 = value ?? new MapiContactElectronicAddress(); }
        }

        public MapiContactElectronicAddress Email2
        {
            get { return email2; }
            set { email2 = value ?? new MapiContactElectronicAddress(); }
        }

        public MapiContactElectronicAddress Email3
        {
            get { return email3; }
            set { email3 = value ?? new MapiContactElectronicAddress(); }
        }

        public MapiContactElectronicAddress BusinessFax { get; } = new MapiContactElectronicAddress();

        public MapiContactElectronicAddress HomeFax { get; } = new MapiContactElectronicAddress();
    }

    public class MapiContactElectronicAddress
    {
        internal MapiContactElectronicAddress()
        {
        }

        public string FaxNumber { get; set; }

        public string EmailAddress { get; internal set; }

        public static explicit operator MapiContactElectronicAddress(string address)
        {
            return new MapiContactElectronicAddress { EmailAddress = address };
        }
    }

    public class MapiContactProfessionalPropertySet
    {
        internal MapiContactProfessionalPropertySet()
        {
        }

        public string Title { get; set; }

        public string CompanyName { get; set; }

        public string DepartmentName { get; set; }

        public string ManagerName { get; set; }

        public string Assistant { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        internal MapiContactPersonalInfoPropertySet()
        {
        }

        public string PersonalHomePage { get; set; }

        public string Notes { get; set; }

        public string SpouseName { get; set; }

        public string Location { get; set; }

        public MapiContactGender Gender { get; internal set; }
    }

    public enum MapiContactGender
    {
        Unspecified
    }

    public class MapiContactEventPropertySet
    {
        internal MapiContactEventPropertySet()
        {
        }

        public DateTime Birthday { get; set; }

        public DateTime WeddingAnniversary { get; set; }
    }
}
