// Replacement for the Aspose.Email library's contact API (namespace Aspose.Email.Outlook) as this
// program uses it: MapiContact and its property sets, saved to and read from vCard 3.0
// (RFC 2426) by the code in this file; no vCard package is used.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Mail;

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

        /// <summary>
        /// Reads the first vCard of a file into a new contact.
        /// </summary>
        public static MapiContact FromVCard(string filePath, Encoding encoding)
        {
            return VCard.Read(File.ReadAllText(filePath, encoding ?? Encoding.UTF8));
        }

        /// <summary>
        /// Writes the contact as a vCard 3.0 file.
        /// </summary>
        public void Save(string fileName, ContactSaveFormat format)
        {
            // The format argument is ignored: this stub always writes vCard 3.0, unlike
            // Aspose.Email, which saves in the format that is passed, such as MSG.
            File.WriteAllBytes(fileName, VCard.Write(this));
        }

        /// <summary>
        /// Writes the contact as a vCard 3.0 at the stream's position.
        /// </summary>
        public void Save(Stream stream)
        {
            byte[] data = VCard.Write(this);
            stream.Write(data, 0, data.Length);
        }
    }

    /// <summary>
    /// Only VCard exists in this stub; Aspose.Email also defines Msg.
    /// </summary>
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

        /// <summary>
        /// Fills Email1 when Email1 has no address yet.
        /// </summary>
        public MapiContactElectronicAddress DefaultEmailAddress
        {
            set
            {
                if (value != null && string.IsNullOrEmpty(email1.EmailAddress))
                {
                    email1 = value;
                }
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

    /// <summary>
    /// Only Unspecified exists in this stub; Aspose.Email also defines Female and Male.
    /// </summary>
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

namespace Aspose.Email.Outlook
{
    // Writes and reads the vCard 3.0 form of a contact.
    internal static class VCard
    {
        internal static byte[] Write(MapiContact contact)
        {
            MapiContactNamePropertySet name = contact.NameInfo;
            MapiContactTelephonePropertySet telephones = contact.Telephones;
            MapiContactProfessionalPropertySet professional = contact.ProfessionalInfo;
            MapiContactPersonalInfoPropertySet personal = contact.PersonalInfo;
            ContentWriter writer = new ContentWriter();
            writer.Add("BEGIN", "VCARD");
            writer.Add("VERSION", "3.0");
            writer.Add("N", Components(name.Surname, name.GivenName, name.MiddleName, name.DisplayNamePrefix, null));
            writer.Add("FN", ContentLine.Escape(name.DisplayName ?? ComposedName(name)));
            writer.AddText("NICKNAME", name.Nickname);
            writer.AddText("X-INITIALS", name.Initials);
            if (!string.IsNullOrEmpty(professional.CompanyName) || !string.IsNullOrEmpty(professional.DepartmentName))
            {
                writer.Add("ORG", Components(professional.CompanyName, professional.DepartmentName));
            }
            writer.AddText("TITLE", professional.Title);
            writer.AddText("TEL;TYPE=CELL,VOICE", telephones.MobileTelephoneNumber);
            writer.AddText("TEL;TYPE=WORK,VOICE", telephones.BusinessTelephoneNumber);
            writer.AddText("TEL;TYPE=HOME,VOICE", telephones.HomeTelephoneNumber);
            writer.AddText("TEL;TYPE=HOME,VOICE", telephones.Home2TelephoneNumber);
            writer.AddText("TEL;TYPE=PAGER", telephones.PagerTelephoneNumber);
            writer.AddText("TEL;TYPE=X-ASSISTANT,VOICE", telephones.AssistantTelephoneNumber);
            writer.AddText("TEL;TYPE=PREF,VOICE", telephones.PrimaryTelephoneNumber);
            writer.AddText("TEL;TYPE=WORK,FAX", contact.ElectronicAddresses.BusinessFax.FaxNumber);
            writer.AddText("TEL;TYPE=HOME,FAX", contact.ElectronicAddresses.HomeFax.FaxNumber);
            WriteAddress(writer, "WORK", contact.PhysicalAddresses.WorkAddress);
            WriteAddress(writer, "HOME", contact.PhysicalAddresses.HomeAddress);
            WriteAddress(writer, "X-OTHER", contact.PhysicalAddresses.OtherAddress);
            writer.AddText("EMAIL;TYPE=INTERNET,PREF", contact.ElectronicAddresses.Email1.EmailAddress);
            writer.AddText("EMAIL;TYPE=INTERNET", contact.ElectronicAddresses.Email2.EmailAddress);
            writer.AddText("EMAIL;TYPE=INTERNET", contact.ElectronicAddresses.Email3.EmailAddress);
            writer.AddText("URL", personal.PersonalHomePage);
            writer.AddText("NOTE", string.IsNullOrEmpty(personal.Notes) ? contact.Body : personal.Notes);
            WriteDate(writer, "BDAY", contact.Events.Birthday);
            WriteDate(writer, "X-ANNIVERSARY", contact.Events.WeddingAnniversary);
            writer.AddText("X-SPOUSE", personal.SpouseName);
            writer.AddText("X-MANAGER", professional.ManagerName);
            writer.AddText("X-ASSISTANT", professional.Assistant);
            writer.AddText("X-LOCATION", personal.Location);
            writer.Add("END", "VCARD");
            return writer.ToBytes();
        }

        internal static MapiContact Read(string text)
        {
            MapiContact contact = new MapiContact();
            MapiContactNamePropertySet name = contact.NameInfo;
            MapiContactTelephonePropertySet telephones = contact.Telephones;
            MapiContactProfessionalPropertySet professional = contact.ProfessionalInfo;
            MapiContactPersonalInfoPropertySet personal = contact.PersonalInfo;
            MapiContactElectronicAddressPropertySet electronic = contact.ElectronicAddresses;
            int emails = 0;
            bool inCard = false;
            foreach (ContentLine line in ContentLine.ReadAll(text))
            {
                if (line.Name == "BEGIN" && line.Value.Trim().Equals("VCARD", StringComparison.OrdinalIgnoreCase))
                {
                    inCard = true;
                    continue;
                }
                if (line.Name == "END" && inCard)
                {
                    break;
                }
                if (!inCard)
                {
                    continue;
                }
                string value = ContentLine.Unescape(line.Value);
                string[] parts = ContentLine.SplitComponents(line.Value);
                switch (line.Name)
                {
                    case "N":
                        name.Surname = Part(parts, 0);
                        name.GivenName = Part(parts, 1);
                        name.MiddleName = Part(parts, 2);
                        name.DisplayNamePrefix = Part(parts, 3);
                        break;
                    case "FN":
                        name.DisplayName = value;
                        break;
                    case "NICKNAME":
                        name.Nickname = value;
                        break;
                    case "X-INITIALS":
                        name.Initials = value;
                        break;
                    case "ORG":
                        professional.CompanyName = Part(parts, 0);
                        professional.DepartmentName = Part(parts, 1);
                        break;
                    case "TITLE":
                        professional.Title = value;
                        break;
                    case "TEL":
                        ReadTelephone(contact, line.Types, value);
                        break;
                    case "ADR":
                        MapiContactPhysicalAddress address = AddressFor(contact, line.Types);
                        address.Street = Part(parts, 2);
                        address.City = Part(parts, 3);
                        address.StateOrProvince = Part(parts, 4);
                        address.PostalCode = Part(parts, 5);
                        address.Country = Part(parts, 6);
                        break;
                    case "LABEL":
                        AddressFor(contact, line.Types).Address = value;
                        break;
                    case "EMAIL":
                        emails++;
                        MapiContactElectronicAddress email = (MapiContactElectronicAddress)value;
                        if (emails == 1)
                        {
                            electronic.Email1 = email;
                        }
                        else if (emails == 2)
                        {
                            electronic.Email2 = email;
                        }
                        else if (emails == 3)
                        {
                            electronic.Email3 = email;
                        }
                        break;
                    case "URL":
                        personal.PersonalHomePage = value;
                        break;
                    case "NOTE":
                        personal.Notes = value;
                        contact.Body = value;
                        break;
                    case "BDAY":
                        contact.Events.Birthday = ParseDate(value);
                        break;
                    case "X-ANNIVERSARY":
                    case "ANNIVERSARY":
                        contact.Events.WeddingAnniversary = ParseDate(value);
                        break;
                    case "X-SPOUSE":
                        personal.SpouseName = value;
                        break;
                    case "X-MANAGER":
                        professional.ManagerName = value;
                        break;
                    case "X-ASSISTANT":
                        professional.Assistant = value;
                        break;
                    case "X-LOCATION":
                        personal.Location = value;
                        break;
                }
            }
            if (!inCard)
            {
                throw new FormatException("No vCard found.");
            }
            return contact;
        }

        private static void ReadTelephone(MapiContact contact, System.Collections.Generic.HashSet<string> types, string number)
        {
            MapiContactTelephonePropertySet telephones = contact.Telephones;
            if (types.Contains("FAX"))
            {
                (types.Contains("HOME") ? contact.ElectronicAddresses.HomeFax : contact.ElectronicAddresses.BusinessFax).FaxNumber = number;
            }
            else if (types.Contains("CELL"))
            {
                telephones.MobileTelephoneNumber = number;
            }
            else if (types.Contains("PAGER"))
            {
                telephones.PagerTelephoneNumber = number;
            }
            else if (types.Contains("X-ASSISTANT"))
            {
                telephones.AssistantTelephoneNumber = number;
            }
            else if (types.Contains("WORK"))
            {
                telephones.BusinessTelephoneNumber = number;
            }
            else if (types.Contains("HOME"))
            {
                if (telephones.HomeTelephoneNumber == null)
                {
                    telephones.HomeTelephoneNumber = number;
                }
                else
                {
                    telephones.Home2TelephoneNumber = number;
                }
            }
            else if (telephones.PrimaryTelephoneNumber == null)
            {
                telephones.PrimaryTelephoneNumber = number;
            }
        }

        private static MapiContactPhysicalAddress AddressFor(MapiContact contact, System.Collections.Generic.HashSet<string> types)
        {
            if (types.Contains("WORK"))
            {
                return contact.PhysicalAddresses.WorkAddress;
            }
            return types.Contains("HOME") ? contact.PhysicalAddresses.HomeAddress : contact.PhysicalAddresses.OtherAddress;
        }

        private static void WriteAddress(ContentWriter writer, string type, MapiContactPhysicalAddress address)
        {
            if (new[] { address.Street, address.City, address.StateOrProvince, address.PostalCode, address.Country }.Any(p => !string.IsNullOrEmpty(p)))
            {
                writer.Add("ADR;TYPE=" + type, Components(null, null, address.Street, address.City, address.StateOrProvince, address.PostalCode, address.Country));
            }
            writer.AddText("LABEL;TYPE=" + type, address.Address);
        }

        private static void WriteDate(ContentWriter writer, string name, DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return;
            }
            string format = date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd'T'HH:mm:ss";
            writer.Add(name, date.ToString(format, CultureInfo.InvariantCulture));
        }

        private static DateTime ParseDate(string value)
        {
            string[] formats = { "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-dd'T'HH:mm:ss", "yyyyMMdd'T'HHmmss", "yyyy-MM-dd'T'HH:mm:ss'Z'", "yyyyMMdd'T'HHmmss'Z'" };
            DateTime date;
            return DateTime.TryParseExact(value.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        private static string Components(params string[] parts)
        {
            return string.Join(";", parts.Select(p => ContentLine.Escape(p ?? string.Empty)));
        }

        private static string Part(string[] parts, int index)
        {
            return index < parts.Length && parts[index].Length > 0 ? parts[index] : null;
        }

        private static string ComposedName(MapiContactNamePropertySet name)
        {
            return string.Join(" ", new[] { name.DisplayNamePrefix, name.GivenName, name.MiddleName, name.Surname }.Where(p => !string.IsNullOrEmpty(p)));
        }
    }
}
