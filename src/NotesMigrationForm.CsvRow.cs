using System;
using System.Windows.Forms;
using Aspose.Email.Outlook;

public partial class NotesMigrationForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Builds one row for a single contact. Every value is wrapped in double quotes, with any double
    /// quote inside it doubled, and followed by a comma, so the row always ends with a trailing
    /// comma. Only format 1 produces columns; any other value returns an empty string.
    /// </summary>
    private string ContactToCsvRow(MapiContact contact, int format)
    {
        // The outer catch returns whatever had been built when the error occurred, so a caller can
        // receive a partial row.
        string row = string.Empty;
        try
        {
            string quote = "\"";
            string comma = ",";
            string emptyField = quote + quote + comma;
            // The row as it stood before a group of several columns, so that a group's catch
            // replaces whatever part of the group was written with exactly its empty columns.
            string groupStart;

            if (format == 1)
            {
                //Contact Name
                groupStart = row;
                try
                {
                    // Each value goes through CsvField, so a quote, comma or line break in it stays
                    // inside its column. A null value adds nothing between the quotes, so it yields
                    // an empty column. Each property read may throw, and each group has its own
                    // catch, so one unreadable part does not drop the rest of the row.
                    row = string.Concat(row, quote, CsvField(contact.NameInfo.DisplayNamePrefix), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.NameInfo.GivenName), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.NameInfo.MiddleName), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.NameInfo.Surname), quote, comma);
                }
                catch
                {
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                }

                //Contact Birthday
                try
                {
                    // The birthday is compared as text against the value that Module1.cv returns.
                    // When they match, the contact is treated as having no birthday and the column
                    // is left empty. A failed read leaves one empty column as well.
                    string noBirthday = Module1.cv<string>(255201966u);
                    string birthday = Convert.ToString(contact.Events.Birthday);
                    if (noBirthday != birthday)
                    {
                        row = string.Concat(row, quote, birthday, quote, comma);
                    }
                    else
                    {
                        row += emptyField;
                    }
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Anniversary
                try
                {
                    // This is the same check as for the birthday, using Module1.cw for the
                    // anniversary column.
                    string noAnniversary = Module1.cw<string>(2048877u);
                    string anniversary = Convert.ToString(contact.Events.WeddingAnniversary);
                    if (noAnniversary != anniversary)
                    {
                        row = string.Concat(row, quote, anniversary, quote, comma);
                    }
                    else
                    {
                        row += emptyField;
                    }
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Spouse Name
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PersonalInfo.SpouseName), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Job Detail
                groupStart = row;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ProfessionalInfo.CompanyName), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.ProfessionalInfo.DepartmentName), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.ProfessionalInfo.Title), quote, comma);
                }
                catch
                {
                    // Three empty columns, one each for company, department and title, in place of
                    // any of them already written.
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                }

                //Contact Work Street
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.WorkAddress.Street), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Work City
                groupStart = row;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.WorkAddress.City), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.WorkAddress.StateOrProvince), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.WorkAddress.PostalCode), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.WorkAddress.Country), quote, comma);
                }
                catch
                {
                    // Four empty columns, one each for city, state or province, postal code and
                    // country, in place of any of them already written.
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                }

                //Contact Home Street
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.HomeAddress.Street), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Home City
                groupStart = row;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.HomeAddress.City), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.HomeAddress.StateOrProvince), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.HomeAddress.PostalCode), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.HomeAddress.Country), quote, comma);
                }
                catch
                {
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                }

                //Contact OtherAddress
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.OtherAddress.Street), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                // The other-address city through country, the assistant name and the assistant
                // phone share one try block. A failure anywhere in it leaves six empty columns,
                // one for each value the block would write, in place of any already written.
                groupStart = row;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.OtherAddress.City), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.OtherAddress.StateOrProvince), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.OtherAddress.PostalCode), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.PhysicalAddresses.OtherAddress.Country), quote, comma);

                    //Contact Assistant Name and Telephone Number
                    row = string.Concat(row, quote, CsvField(contact.ProfessionalInfo.Assistant), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.Telephones.AssistantTelephoneNumber), quote, comma);
                }
                catch
                {
                    // Six empty columns, matching the six values written in the try block above.
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                    row += emptyField;
                }

                //Contact Business Fax
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ElectronicAddresses.BusinessFax.FaxNumber), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Business Telephone Number
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.Telephones.BusinessTelephoneNumber), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }
                // These bare commas stand for columns the layout defines but this tool never
                // fills. They keep the later telephone columns in their fixed positions, so
                // removing or adding one shifts every column after it.
                row += comma;
                row += comma;

                //Contact Home Phone
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.Telephones.HomeTelephoneNumber), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }
                row += comma;

                //Contact Mobile Phone
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.Telephones.MobileTelephoneNumber), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }
                row += comma;
                row += comma;

                //Contact Pager and Primary Telephone
                groupStart = row;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.Telephones.PagerTelephoneNumber), quote, comma);
                    row = string.Concat(row, quote, CsvField(contact.Telephones.PrimaryTelephoneNumber), quote, comma);
                }
                catch
                {
                    // Two empty columns, one each for pager and primary phone.
                    row = groupStart;
                    row += emptyField;
                    row += emptyField;
                }
                row += comma;
                row += comma;
                // One quoted empty column sits among the bare ones. The count and order of this
                // run decide where the e-mail columns land, so keep them exactly as they are.
                row += emptyField;
                row += comma;
                row += comma;
                row += comma;
                row += comma;
                row += comma;

                /////////
                //Email
                ////////
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ElectronicAddresses.Email1.EmailAddress), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                // This empty column sits between the first and second e-mail address, so Email2
                // lands one column after Email1 rather than right beside it.
                row += emptyField;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ElectronicAddresses.Email2.EmailAddress), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                // This bare comma leaves one unused column between the second and third e-mail
                // address.
                row += comma;
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ElectronicAddresses.Email3.EmailAddress), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                ////////////////
                //Gender
                ///////////////
                row += comma;
                // The comma just above leaves one unused column between Email3 and Gender.
                try
                {
                    row = string.Concat(row, quote, contact.PersonalInfo.Gender, quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                //Contact Location
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PersonalInfo.Location), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                try
                {
                    row = string.Concat(row, quote, CsvField(contact.ProfessionalInfo.ManagerName), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                ////////
                //Note
                ///////
                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PersonalInfo.Notes), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }

                try
                {
                    row = string.Concat(row, quote, CsvField(contact.PersonalInfo.PersonalHomePage), quote, comma);
                }
                catch
                {
                    row += emptyField;
                }
            }
        }
        catch
        {
        }
        return row;
    }

    /// <summary>
    /// The text of one quoted CSV field: each double quote in the value is doubled. Null stays
    /// null, which adds nothing between the quotes.
    /// </summary>
    private static string CsvField(string value)
    {
        return value == null ? null : value.Replace("\"", "\"\"");
    }
}
