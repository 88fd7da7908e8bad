/*
 * Converts one Notes contact document into an Aspose MapiContact. It reads named items from the
 * document and copies their text into the contact's name, telephone, address, e-mail,
 * professional, personal and event sections. Each field is copied inside its own try block with an
 * empty catch, so a missing item or a failing setter loses only that field and the conversion goes
 * on. Order matters in two places: the name parts are stored before the display-name fallback
 * reads them back, and the personal notes are stored before they are copied into the message body.
 */
using Domino;
using System;
using System.Windows.Forms;
using MarkupConverter;
using Aspose.Email.Outlook;
using System.IO;
using Aspose.Email;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Builds and returns a new contact for the given document. Only the contact creation at the
    /// start and the stream save at the end run outside a try block, so only those steps can make
    /// this method throw. Every field step swallows its own exception, so the caller gets a contact
    /// with any number of fields set, possibly none.
    /// </summary>
    private MapiContact ConvertNoteToContact(NotesDocument document)
    {
        // Every later step writes into this one contact object, reaching each section (name info,
        // telephones, addresses, professional, personal, events) through a getter on it.
        MapiContact contact = CreateMapiContact();
        // Each of these item variables is assigned and tested inside a single try block below, and
        // none carries a value from one field step to the next.
        NotesItem firstNameItem, middleInitialItem, lastNameItem, fullNameItem, mobileItem, prefixItem, workCityItem, mailAddressItem, email1Item, email2Item, email3Item, jobTitleItem, companyItem, workCountryItem, workZipItem, workStateItem, workStreetItem, workAddressItem, workFaxItem, workPhoneItem, departmentItem, homeCityItem, homeCountryItem, homeZipItem, homeStateItem, homeStreetItem, homeFaxItem, homePhoneItem, webPageItem, otherStreetItem, otherAddressItem, otherCountryItem, otherZipItem, otherStateItem, otherCityItem, assistantPhoneItem, pagerItem, assistantNameItem;
        string anniversaryText;
        DateTime anniversary;
        string birthdayText;
        DateTime birthday;
        NotesItem homePageItem, managerItem, spouseItem, commentItem;
        MemoryStream stream;
        try
        {
            // Every field step has the same shape. It looks up the first item with the given name
            // and skips the field if the item or its text is null; otherwise it passes the text to
            // the setter. Given name, initials and surname are set here, before the full-name
            // step, because that step's fallback builds the display name from them.
            firstNameItem = GetFirstItemNamed(document, Module1.cu<string>(3829781983));
            // The text is fetched twice, once for the null test and once for the setter. Empty but
            // non-null text passes this test and is stored as is.
            if (firstNameItem != null && GetItemText(firstNameItem) != null)
            {
                SetGivenName(GetContactNameInfo(contact), GetItemText(firstNameItem));
            }
        }
        catch
        {

        }
        try
        {
            // Initials are stored as read; the fallback below appends them to the display name
            // after a separator.
            middleInitialItem = GetFirstItemNamed(document, Module1.cv<string>(4083724032));
            if (middleInitialItem != null && GetItemText(middleInitialItem) != null)
            {
                SetInitials(GetContactNameInfo(contact), GetItemText(middleInitialItem));
            }
        }
        catch
        {

        }
        try
        {
            lastNameItem = GetFirstItemNamed(document, Module1.cx<string>(1970420343));
            if (lastNameItem != null && GetItemText(lastNameItem) != null)
            {
                SetSurname(GetContactNameInfo(contact), GetItemText(lastNameItem));
            }
        }
        catch
        {

        }
        try
        {
            // A full-name item with non-null text wins outright. Only when the item is missing or
            // its text is null is the display name assembled from the parts already set above. If
            // the lookup itself throws, control goes to the catch and no display name is set at
            // all.
            fullNameItem = GetFirstItemNamed(document, Module1.cy<string>(3266816754));
            if (fullNameItem != null && GetItemText(fullNameItem) != null)
            {
                SetDisplayName(GetContactNameInfo(contact), GetItemText(fullNameItem));
            }
            else
            {
                // Worked case: given name "Ann", initials "B" and surname "Lee" give "Ann", then
                // "Ann" plus the first separator plus "B", then that plus the second separator
                // plus "Lee". A separator is added only when the display name already has text, so
                // no separator is put before the first part.
                if (GetStringLength(GetGivenName(GetContactNameInfo(contact))) > 0)
                {
                    SetDisplayName(GetContactNameInfo(contact), GetGivenName(GetContactNameInfo(contact)));
                }

                if (GetStringLength(GetInitials(GetContactNameInfo(contact))) > 0)
                {
                    if (GetStringLength(GetDisplayName(GetContactNameInfo(contact))) > 0)
                    {
                        SetDisplayName(GetContactNameInfo(contact), ConcatStrings(GetDisplayName(GetContactNameInfo(contact)), Module1.cy<string>(1377662566)));
                    }
                    SetDisplayName(GetContactNameInfo(contact), ConcatStrings(GetDisplayName(GetContactNameInfo(contact)), GetInitials(GetContactNameInfo(contact))));
                }

                // The surname is appended last, so it always follows the given name and initials
                // when they are present.
                if (GetStringLength(GetSurname(GetContactNameInfo(contact))) > 0)
                {
                    if (GetStringLength(GetDisplayName(GetContactNameInfo(contact))) > 0)
                    {
                        SetDisplayName(GetContactNameInfo(contact), ConcatStrings(GetDisplayName(GetContactNameInfo(contact)), Module1.cw<string>(4023609501)));
                    }
                    SetDisplayName(GetContactNameInfo(contact), ConcatStrings(GetDisplayName(GetContactNameInfo(contact)), GetSurname(GetContactNameInfo(contact))));
                }
            }
        }
        catch
        {

        }
        try
        {
            // Voice numbers, starting with this mobile number, go into the telephone section. Fax
            // numbers, set further down, go into the electronic-address section instead.
            mobileItem = GetFirstItemNamed(document, Module1.cv<string>(4006384264));
            if (mobileItem != null && GetItemText(mobileItem) != null)
            {
                SetMobileNumber(GetContactTelephones(contact), GetItemText(mobileItem));
            }
        }
        catch
        {

        }
        try
        {
            // The prefix is stored on the name info, separate from the display name built above,
            // so it is not part of that assembled string.
            prefixItem = GetFirstItemNamed(document, Module1.cx<string>(677933301));
            if (prefixItem != null && GetItemText(prefixItem) != null)
            {
                SetDisplayNamePrefix(GetContactNameInfo(contact), GetItemText(prefixItem));
            }
        }
        catch
        {

        }
        try
        {
            workCityItem = GetFirstItemNamed(document, Module1.cu<string>(135827657));
            if (workCityItem != null && GetItemText(workCityItem) != null)
            {
                SetCity(GetWorkAddress(GetPhysicalAddresses(contact)), GetItemText(workCityItem));
            }
        }
        catch
        {

        }
        try
        {
            // The mail-address item becomes the default e-mail address, separate from the three
            // numbered e-mail slots filled next. Each of these texts is wrapped by
            // ToElectronicAddress before it is stored.
            mailAddressItem = GetFirstItemNamed(document, Module1.cx<string>(1412112524));
            if (mailAddressItem != null && GetItemText(mailAddressItem) != null)
            {
                SetDefaultEmailAddress(GetElectronicAddresses(contact), ToElectronicAddress(GetItemText(mailAddressItem)));
            }
        }
        catch
        {

        }
        try
        {
            email1Item = GetFirstItemNamed(document, Module1.cu<string>(4190389765));
            if (email1Item != null && GetItemText(email1Item) != null)
            {
                SetEmail1(GetElectronicAddresses(contact), ToElectronicAddress(GetItemText(email1Item)));
            }
        }
        catch
        {

        }
        try
        {
            email2Item = GetFirstItemNamed(document, Module1.cv<string>(161912920));
            if (email2Item != null && GetItemText(email2Item) != null)
            {
                SetEmail2(GetElectronicAddresses(contact), ToElectronicAddress(GetItemText(email2Item)));
            }
        }
        catch
        {

        }
        try
        {
            email3Item = GetFirstItemNamed(document, Module1.cu<string>(2088884842));
            if (email3Item != null && GetItemText(email3Item) != null)
            {
                SetEmail3(GetElectronicAddresses(contact), ToElectronicAddress(GetItemText(email3Item)));
            }
        }
        catch
        {

        }
        try
        {
            // Job title, company, department, assistant name and manager all go into the
            // professional section, each from its own item and its own try block.
            jobTitleItem = GetFirstItemNamed(document, Module1.cv<string>(2759260241));
            if (jobTitleItem != null && GetItemText(jobTitleItem) != null)
            {
                SetTitle(GetProfessionalInfo(contact), GetItemText(jobTitleItem));
            }
        }
        catch
        {

        }
        try
        {
            companyItem = GetFirstItemNamed(document, Module1.cx<string>(2645850155));
            if (companyItem != null && GetItemText(companyItem) != null)
            {
                SetCompanyName(GetProfessionalInfo(contact), GetItemText(companyItem));
            }
        }
        catch
        {

        }
        try
        {
            workCountryItem = GetFirstItemNamed(document, Module1.cy<string>(1090748289));
            if (workCountryItem != null && GetItemText(workCountryItem) != null)
            {
                SetCountry(GetWorkAddress(GetPhysicalAddresses(contact)), GetItemText(workCountryItem));
            }
        }
        catch
        {

        }
        try
        {
            workZipItem = GetFirstItemNamed(document, Module1.cu<string>(2375738690));
            if (workZipItem != null && GetItemText(workZipItem) != null)
            {
                // From the postal code on, most values go through TrimText before they are stored.
                SetPostalCode(GetWorkAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(workZipItem)));
            }
        }
        catch
        {

        }
        try
        {
            workStateItem = GetFirstItemNamed(document, Module1.cu<string>(4058575006));
            if (workStateItem != null && GetItemText(workStateItem) != null)
            {
                SetStateOrProvince(GetWorkAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(workStateItem)));
            }
        }
        catch
        {

        }
        try
        {
            workStreetItem = GetFirstItemNamed(document, Module1.cx<string>(2587100744));
            if (workStreetItem != null && GetItemText(workStreetItem) != null)
            {
                SetStreet(GetWorkAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(workStreetItem)));
            }
        }
        catch
        {

        }
        try
        {
            workAddressItem = GetFirstItemNamed(document, Module1.cx<string>(2021778974));
            if (workAddressItem != null && GetItemText(workAddressItem) != null)
            {
                SetAddress(GetWorkAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(workAddressItem)));
            }
        }
        catch
        {

        }
        try
        {
            workFaxItem = GetFirstItemNamed(document, Module1.cv<string>(1145119083));
            if (workFaxItem != null && GetItemText(workFaxItem) != null)
            {
                // The business fax number is written into the electronic-address section, in the
                // same way as the home fax further down.
                SetFaxNumber(GetBusinessFax(GetElectronicAddresses(contact)), TrimText(GetItemText(workFaxItem)));
            }
        }
        catch
        {

        }
        try
        {
            workPhoneItem = GetFirstItemNamed(document, Module1.cu<string>(3020689913));
            if (workPhoneItem != null && GetItemText(workPhoneItem) != null)
            {
                SetBusinessPhone(GetContactTelephones(contact), TrimText(GetItemText(workPhoneItem)));
            }
        }
        catch
        {

        }
        try
        {
            departmentItem = GetFirstItemNamed(document, Module1.cx<string>(4224316643));
            if (departmentItem != null && GetItemText(departmentItem) != null)
            {
                SetDepartmentName(GetProfessionalInfo(contact), TrimText(GetItemText(departmentItem)));
            }
        }
        catch
        {

        }
        try
        {
            // The home address parts repeat the work address pattern above but write into the home
            // address object, so the two addresses are filled independently of each other.
            homeCityItem = GetFirstItemNamed(document, Module1.cx<string>(3093673103));
            if (homeCityItem != null && GetItemText(homeCityItem) != null)
            {
                SetCity(GetHomeAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(homeCityItem)));
            }
        }
        catch
        {

        }
        try
        {
            homeCountryItem = GetFirstItemNamed(document, Module1.cy<string>(3230339159));
            if (homeCountryItem != null && GetItemText(homeCountryItem) != null)
            {
                SetCountry(GetHomeAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(homeCountryItem)));
            }
        }
        catch
        {

        }
        try
        {
            homeZipItem = GetFirstItemNamed(document, Module1.cw<string>(2294682983));
            if (homeZipItem != null && GetItemText(homeZipItem) != null)
            {
                SetPostalCode(GetHomeAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(homeZipItem)));
            }
        }
        catch
        {

        }
        try
        {
            homeStateItem = GetFirstItemNamed(document, Module1.cx<string>(2697208786));
            if (homeStateItem != null && GetItemText(homeStateItem) != null)
            {
                SetStateOrProvince(GetHomeAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(homeStateItem)));
            }
        }
        catch
        {

        }
        try
        {
            homeStreetItem = GetFirstItemNamed(document, Module1.cx<string>(3431388009));
            if (homeStreetItem != null && GetItemText(homeStreetItem) != null)
            {
                SetStreet(GetHomeAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(homeStreetItem)));
            }
        }
        catch
        {

        }
        try
        {
            homeFaxItem = GetFirstItemNamed(document, Module1.cu<string>(1534320532));
            if (homeFaxItem != null && GetItemText(homeFaxItem) != null)
            {
                SetFaxNumber(GetHomeFax(GetElectronicAddresses(contact)), TrimText(GetItemText(homeFaxItem)));
            }
        }
        catch
        {

        }
        try
        {
            homePhoneItem = GetFirstItemNamed(document, Module1.cw<string>(1996018263));
            if (homePhoneItem != null && GetItemText(homePhoneItem) != null)
            {
                SetHomePhone(GetContactTelephones(contact), TrimText(GetItemText(homePhoneItem)));
            }
        }
        catch
        {

        }
        try
        {
            // The web-page item is stored as the personal home page. The home-page item read later
            // writes the same property, so when both exist the later value replaces this one.
            webPageItem = GetFirstItemNamed(document, Module1.cw<string>(1613215595));
            if (webPageItem != null && GetItemText(webPageItem) != null)
            {
                SetPersonalHomePage(GetPersonalInfo(contact), TrimText(GetItemText(webPageItem)));
            }
        }
        catch
        {

        }
        try
        {
            // The other-address parts are each wrapped separately, so a missing street does not
            // stop the country, postal code, state or city from being set.
            otherStreetItem = GetFirstItemNamed(document, Module1.cu<string>(1848479654));
            if (otherStreetItem != null && GetItemText(otherStreetItem) != null)
            {
                SetStreet(GetOtherAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(otherStreetItem)));
            }
        }
        catch
        {

        }
        try
        {
            otherAddressItem = GetFirstItemNamed(document, Module1.cv<string>(762152670));
            if (otherAddressItem != null && GetItemText(otherAddressItem) != null)
            {
                SetAddress(GetOtherAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(otherAddressItem)));
            }
        }
        catch
        {

        }
        try
        {
            otherCountryItem = GetFirstItemNamed(document, Module1.cy<string>(3010407482));
            if (otherCountryItem != null && GetItemText(otherCountryItem) != null)
            {
                SetCountry(GetOtherAddress(GetPhysicalAddresses(contact)), GetItemText(otherCountryItem));
            }
        }
        catch
        {

        }
        try
        {
            otherZipItem = GetFirstItemNamed(document, Module1.cu<string>(3170708188));
            if (otherZipItem != null && GetItemText(otherZipItem) != null)
            {
                SetPostalCode(GetOtherAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(otherZipItem)));
            }
        }
        catch
        {

        }
        try
        {
            otherStateItem = GetFirstItemNamed(document, Module1.cu<string>(602515461));
            if (otherStateItem != null && GetItemText(otherStateItem) != null)
            {
                SetStateOrProvince(GetOtherAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(otherStateItem)));
            }
        }
        catch
        {

        }
        try
        {
            otherCityItem = GetFirstItemNamed(document, Module1.cy<string>(3313107315));
            if (otherCityItem != null && GetItemText(otherCityItem) != null)
            {
                SetCity(GetOtherAddress(GetPhysicalAddresses(contact)), TrimText(GetItemText(otherCityItem)));
            }
        }
        catch
        {

        }
        try
        {
            // Assistant phone and pager go into the telephone section next to the mobile, business
            // and home numbers.
            assistantPhoneItem = GetFirstItemNamed(document, Module1.cw<string>(3241151580));
            if (assistantPhoneItem != null && GetItemText(assistantPhoneItem) != null)
            {
                SetAssistantPhone(GetContactTelephones(contact), TrimText(GetItemText(assistantPhoneItem)));
            }
        }
        catch
        {

        }
        try
        {
            pagerItem = GetFirstItemNamed(document, Module1.cu<string>(3683844652));
            if (pagerItem != null && GetItemText(pagerItem) != null)
            {
                SetPagerNumber(GetContactTelephones(contact), TrimText(GetItemText(pagerItem)));
            }
        }
        catch
        {

        }
        try
        {
            assistantNameItem = GetFirstItemNamed(document, Module1.cu<string>(3443439464));
            if (assistantNameItem != null && GetItemText(assistantNameItem) != null)
            {
                SetAssistantName(GetProfessionalInfo(contact), TrimText(GetItemText(assistantNameItem)));
            }
        }
        catch
        {

        }
        anniversaryText = "";
        try
        {
            // Dates are read with FirstValueText from the item's values rather than through the
            // item-text pattern. DateTime.Parse uses the current culture, so text it cannot read
            // throws, and the anniversary is left unset.
            anniversaryText = FirstValueText(GetItemValueByName(document, Module1.cy<string>(281202502)));
            anniversary = DateTime.Parse(anniversaryText);
            // The setter runs only after a successful parse, so a bad date never reaches the
            // events section.
            SetWeddingAnniversary(GetContactEvents(contact), anniversary);
        }
        catch
        {

        }
        birthdayText = "";
        try
        {
            // The birthday follows the same parse-or-skip rule as the anniversary. A value that
            // DateTime.Parse rejects leaves the birthday unset and does not affect later fields.
            birthdayText = FirstValueText(GetItemValueByName(document, Module1.cy<string>(620379930)));
            birthday = DateTime.Parse(birthdayText);
            SetBirthday(GetContactEvents(contact), birthday);
        }
        catch
        {

        }
        try
        {
            // This runs after the web-page step, so its value is the one kept when both items have
            // text.
            homePageItem = GetFirstItemNamed(document, Module1.cy<string>(417299916));
            if (homePageItem != null && GetItemText(homePageItem) != null)
            {
                SetPersonalHomePage(GetPersonalInfo(contact), TrimText(GetItemText(homePageItem)));
            }
        }
        catch
        {

        }
        // The location value is read with FirstValueText instead of the null-checked item pattern
        // used elsewhere. A failure of any kind leaves the location unset.
        try
        {
            SetPersonalLocation(GetPersonalInfo(contact), FirstValueText(GetItemValueByName(document, Module1.cw<string>(60970436))));
        }
        catch
        {

        }
        try
        {
            // The manager name is trimmed and stored in the professional section, like the
            // department and assistant name.
            managerItem = GetFirstItemNamed(document, Module1.cx<string>(2028792925));
            if (managerItem != null && GetItemText(managerItem) != null)
            {
                SetManagerName(GetProfessionalInfo(contact), TrimText(GetItemText(managerItem)));
            }
        }
        catch
        {

        }
        try
        {
            // The spouse name goes into the personal section next to the home page, location and
            // notes.
            spouseItem = GetFirstItemNamed(document, Module1.cy<string>(192461756));
            if (spouseItem != null && GetItemText(spouseItem) != null)
            {
                SetSpouseName(GetPersonalInfo(contact), TrimText(GetItemText(spouseItem)));
            }
        }
        catch
        {

        }
        try
        {
            // The comment text is stored as the personal notes first, and then the plain-text
            // check copies those notes into the message body. Both steps share one try block, so
            // if the comment lookup throws, the body is not set. If the item is only missing, the
            // body still receives whatever notes value the contact already holds.
            commentItem = GetFirstItemNamed(document, Module1.cu<string>(2197475271));
            if (commentItem != null && GetItemText(commentItem) != null)
            {
                SetPersonalNotes(GetPersonalInfo(contact), TrimText(GetItemText(commentItem)));
            }
            // A body content type other than plain text leaves the message body untouched.
            if (GetBodyContentType(contact) == BodyContentType.PlainText)
            {
                SetMessageBody(contact, GetPersonalNotes(GetPersonalInfo(contact)));
            }
        }
        catch
        {

        }
        // After all fields are set, the contact is written to a new in-memory stream. This runs
        // outside any try block, so an exception from the save reaches the caller and no contact
        // is returned.
        stream = CreateMemoryStream();
        SaveContactTo(contact, stream);
        // The returned contact is the same object that was just saved, holding whichever fields
        // were set successfully.
        return contact;
    }
}
