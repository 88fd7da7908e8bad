/// <summary>
/// One contact row of the result grid.
/// Holds seventeen independent text slots with no validation or coupling between them; every slot
/// starts as null until set, and nothing here enforces which slots a caller fills.
/// </summary>
public class RecordFields {

	/// <summary>
	/// Each private field is read and written only through its matching property below, so a field
	/// and its property change together.
	/// </summary>
	private string businessStreet;

	private string businessFax;

	private string businessPhone;

	private string company;

	private string value05;

	private string email;

	/// <summary>
	/// The three email slots are independent, so Email2 or Email3 may hold a value while Email is
	/// still null, and none is derived from another.
	/// </summary>
	private string email2;

	private string email3;

	private string name;

	private string homeStreet;

	/// <summary>
	/// homeTelephone and homePhone are separate fields, so writing through HomeTelephone leaves
	/// HomePhone unchanged, and the reverse.
	/// </summary>
	private string homeTelephone;

	private string jobTitle;

	private string homePhone;

	private string number;

	private string webPage;

	private string value16;

	private string nickname;

	/// <summary>
	/// Each property is a plain pass-through: the getter returns exactly what the setter last
	/// stored, including null or an empty string, with no trimming or formatting.
	/// </summary>
	public string BusinessStreet {
		get { return this.businessStreet; }
		set { this.businessStreet = value; }
	}

	public string BusinessFax {
		get { return this.businessFax; }
		set { this.businessFax = value; }
	}

	public string BusinessPhone {
		get { return this.businessPhone; }
		set { this.businessPhone = value; }
	}

	public string Company {
		get { return this.company; }
		set { this.company = value; }
	}

	public string Value05 {
		get { return this.value05; }
		set { this.value05 = value; }
	}

	public string Email {
		get { return this.email; }
		set { this.email = value; }
	}

	public string Email2 {
		get { return this.email2; }
		set { this.email2 = value; }
	}

	public string Email3 {
		get { return this.email3; }
		set { this.email3 = value; }
	}

	public string Name {
		get { return this.name; }
		set { this.name = value; }
	}

	public string HomeStreet {
		get { return this.homeStreet; }
		set { this.homeStreet = value; }
	}

	public string HomeTelephone {
		get { return this.homeTelephone; }
		set { this.homeTelephone = value; }
	}

	public string JobTitle {
		get { return this.jobTitle; }
		set { this.jobTitle = value; }
	}

	public string HomePhone {
		get { return this.homePhone; }
		set { this.homePhone = value; }
	}

	public string Number {
		get { return this.number; }
		set { this.number = value; }
	}

	public string WebPage {
		get { return this.webPage; }
		set { this.webPage = value; }
	}

	public string Value16 {
		get { return this.value16; }
		set { this.value16 = value; }
	}

	public string Nickname {
		get { return this.nickname; }
		set { this.nickname = value; }
	}

	/// <summary>
	/// The constructor assigns nothing, so whoever creates an instance fills it one property at a
	/// time.
	/// </summary>
	public RecordFields() {
	}
}
