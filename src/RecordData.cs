/*
 * Holds one item's values as a flat set of fields. Each field is read and written only through a
 * matching property: the getter returns the field and the setter assigns it directly. No member
 * reads or changes any other member, so fields that look related stay independent and callers can
 * fill them in any order. The one collection, Entries, is a List<TextValues>, which is why
 * System.Collections.Generic is imported. Number is the only non-string value.
 */
using System.Collections.Generic;

/// <summary>
/// Mutable item record filled slot by slot. Nothing is validated or required: each string may be
/// null, empty or any length, and setting a property overwrites the previous value without checks.
/// </summary>
public class RecordData
{
    /// <summary>
    /// None of the backing fields has an initializer, and the class declares no constructor, so a
    /// new instance has every string null until a caller sets it.
    /// </summary>
    private string slot01;
    private string attachmentName;
    private string slot03;
    private string slot04;
    private string slot05;
    private string slot06;
    private string assistant;
    private string slot08;
    private string slot09;
    private string slot10;
    private string slot11;
    private string mobilePhone;
    private string slot13;
    /// <summary>
    /// HomeAddress and HomeStreet are separate fields. Writing one leaves the other unchanged, so
    /// code that wants both kept in step must set each of them.
    /// </summary>
    private string homeAddress;
    private string homeStreet;
    /// <summary>
    /// HomeTelephone here, and homePhone and home2Phone further down, are three unrelated slots
    /// with nothing linking their values.
    /// </summary>
    private string homeTelephone;
    private string homeFax;
    private string homeCity;
    private string homeCountry;
    private string homePostalCode;
    private string slot21;
    private string otherStreet;
    private string slot23;
    private string slot24;
    private string otherCity;
    private string otherCountry;
    private string otherPostalCode;
    private string otherStateOrProvince;
    private string notes;
    private string companyName;
    private string departmentName;
    private string slot32;
    private string slot33;
    private string givenName;
    private string slot35;
    private string displayName;
    private string slot37;
    private string title;
    private string surname;
    /// <summary>
    /// Starts as null and nothing in this class allocates a list. A caller must assign one through
    /// Entries before calling Add on it, or the call throws a NullReferenceException.
    /// </summary>
    private List<TextValues> entries;
    private string location;
    private string slot41;
    private string slot42;
    private string slot43;
    private string managerName;
    private string initials;
    private string email1;
    private string email2;
    private string email3;
    private string slot49;
    private string workCity;
    private string workCountry;
    private string businessFax;
    private string businessPhone;
    /// <summary>
    /// Work and Other addresses each have a state-or-province field, but the home group has none
    /// and ends at homePostalCode.
    /// </summary>
    private string workStateOrProvince;
    private string workStreet;
    private string workPostalCode;
    private string pager;
    private string homePhone;
    private string home2Phone;
    private string slot60;
    private string nickname;
    private string spouseName;
    private string slot63;
    private string slot64;
    private string slot65;
    private string slot66;
    private string slot67;
    private string slot68;
    private string slot69;
    private string slot70;
    private string slot71;
    /// <summary>
    /// This is the only value-typed field, so it defaults to 0 rather than null. An unset Number
    /// therefore cannot be told apart from one explicitly set to 0.
    /// </summary>
    private int number;
    private string slot72;
    private string slot73;
    private string slot74;
    private string slot75;
    private string personalHomePage;

    /// <summary>
    /// Each property is a pass-through with no logic, so any string, including null, is stored as
    /// given and read back unchanged. For example, setting Slot01 to "A" and then to null leaves
    /// Slot01 reading null, and the earlier "A" is gone.
    /// </summary>
    public string Slot01 { get { return slot01; } set { slot01 = value; } }
    public string AttachmentName { get { return attachmentName; } set { attachmentName = value; } }
    public string Slot03 { get { return slot03; } set { slot03 = value; } }
    public string Slot04 { get { return slot04; } set { slot04 = value; } }
    public string Slot05 { get { return slot05; } set { slot05 = value; } }
    public string Slot06 { get { return slot06; } set { slot06 = value; } }
    public string Assistant { get { return assistant; } set { assistant = value; } }
    public string Slot08 { get { return slot08; } set { slot08 = value; } }
    public string Slot09 { get { return slot09; } set { slot09 = value; } }
    public string Slot10 { get { return slot10; } set { slot10 = value; } }
    public string Slot11 { get { return slot11; } set { slot11 = value; } }
    public string MobilePhone { get { return mobilePhone; } set { mobilePhone = value; } }
    public string Slot13 { get { return slot13; } set { slot13 = value; } }
    public string HomeAddress { get { return homeAddress; } set { homeAddress = value; } }
    public string HomeStreet { get { return homeStreet; } set { homeStreet = value; } }
    public string HomeTelephone { get { return homeTelephone; } set { homeTelephone = value; } }
    public string HomeFax { get { return homeFax; } set { homeFax = value; } }
    public string HomeCity { get { return homeCity; } set { homeCity = value; } }
    public string HomeCountry { get { return homeCountry; } set { homeCountry = value; } }
    public string HomePostalCode { get { return homePostalCode; } set { homePostalCode = value; } }
    public string Slot21 { get { return slot21; } set { slot21 = value; } }
    public string OtherStreet { get { return otherStreet; } set { otherStreet = value; } }
    public string Slot23 { get { return slot23; } set { slot23 = value; } }
    public string Slot24 { get { return slot24; } set { slot24 = value; } }
    public string OtherCity { get { return otherCity; } set { otherCity = value; } }
    public string OtherCountry { get { return otherCountry; } set { otherCountry = value; } }
    public string OtherPostalCode { get { return otherPostalCode; } set { otherPostalCode = value; } }
    public string OtherStateOrProvince { get { return otherStateOrProvince; } set { otherStateOrProvince = value; } }
    public string Notes { get { return notes; } set { notes = value; } }
    public string CompanyName { get { return companyName; } set { companyName = value; } }
    public string DepartmentName { get { return departmentName; } set { departmentName = value; } }
    public string Slot32 { get { return slot32; } set { slot32 = value; } }
    public string Slot33 { get { return slot33; } set { slot33 = value; } }
    public string GivenName { get { return givenName; } set { givenName = value; } }
    public string Slot35 { get { return slot35; } set { slot35 = value; } }
    public string DisplayName { get { return displayName; } set { displayName = value; } }
    public string Slot37 { get { return slot37; } set { slot37 = value; } }
    public string Title { get { return title; } set { title = value; } }
    public string Surname { get { return surname; } set { surname = value; } }
    /// <summary>
    /// The getter hands out the stored list itself and the setter keeps the caller's reference.
    /// Adding to a list obtained here, or to one passed in, changes what this record holds, and two
    /// records given the same list share it.
    /// </summary>
    public List<TextValues> Entries { get { return entries; } set { entries = value; } }
    public string Location { get { return location; } set { location = value; } }
    public string Slot41 { get { return slot41; } set { slot41 = value; } }
    public string Slot42 { get { return slot42; } set { slot42 = value; } }
    public string Slot43 { get { return slot43; } set { slot43 = value; } }
    public string ManagerName { get { return managerName; } set { managerName = value; } }
    public string Initials { get { return initials; } set { initials = value; } }
    /// <summary>
    /// Email1, Email2 and Email3 are three independent strings. Nothing keeps them ordered, filled
    /// from the first, or distinct, so the same address may sit in more than one of them.
    /// </summary>
    public string Email1 { get { return email1; } set { email1 = value; } }
    public string Email2 { get { return email2; } set { email2 = value; } }
    public string Email3 { get { return email3; } set { email3 = value; } }
    public string Slot49 { get { return slot49; } set { slot49 = value; } }
    public string WorkCity { get { return workCity; } set { workCity = value; } }
    public string WorkCountry { get { return workCountry; } set { workCountry = value; } }
    public string BusinessFax { get { return businessFax; } set { businessFax = value; } }
    public string BusinessPhone { get { return businessPhone; } set { businessPhone = value; } }
    public string WorkStateOrProvince { get { return workStateOrProvince; } set { workStateOrProvince = value; } }
    public string WorkStreet { get { return workStreet; } set { workStreet = value; } }
    public string WorkPostalCode { get { return workPostalCode; } set { workPostalCode = value; } }
    public string Pager { get { return pager; } set { pager = value; } }
    public string HomePhone { get { return homePhone; } set { homePhone = value; } }
    public string Home2Phone { get { return home2Phone; } set { home2Phone = value; } }
    public string Slot60 { get { return slot60; } set { slot60 = value; } }
    public string Nickname { get { return nickname; } set { nickname = value; } }
    public string SpouseName { get { return spouseName; } set { spouseName = value; } }
    public string Slot63 { get { return slot63; } set { slot63 = value; } }
    public string Slot64 { get { return slot64; } set { slot64 = value; } }
    public string Slot65 { get { return slot65; } set { slot65 = value; } }
    public string Slot66 { get { return slot66; } set { slot66 = value; } }
    public string Slot67 { get { return slot67; } set { slot67 = value; } }
    public string Slot68 { get { return slot68; } set { slot68 = value; } }
    public string Slot69 { get { return slot69; } set { slot69 = value; } }
    public string Slot70 { get { return slot70; } set { slot70 = value; } }
    public string Slot71 { get { return slot71; } set { slot71 = value; } }
    /// <summary>
    /// Being an int, Number accepts anything from int.MinValue to int.MaxValue, negatives included,
    /// since the setter enforces no range.
    /// </summary>
    public int Number { get { return number; } set { number = value; } }
    public string Slot72 { get { return slot72; } set { slot72 = value; } }
    public string Slot73 { get { return slot73; } set { slot73 = value; } }
    public string Slot74 { get { return slot74; } set { slot74 = value; } }
    public string Slot75 { get { return slot75; } set { slot75 = value; } }
    /// <summary>
    /// Like every other property, this one stores the string exactly as given, with no format check
    /// on its contents.
    /// </summary>
    public string PersonalHomePage { get { return personalHomePage; } set { personalHomePage = value; } }
}
