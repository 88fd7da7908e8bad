/// <summary>
/// Holds seventeen independent text slots with no validation or coupling between them; every slot
/// starts as null until set, and nothing here enforces which slots a caller fills.
/// </summary>
public class RecordFields {

	private string value01;

	private string value02;

	private string value03;

	private string value04;

	private string value05;

	private string value06;

	private string value07;

	private string value08;

	private string value09;

	private string value10;

	private string value11;

	private string value12;

	private string value13;

	private string value14;

	private string value15;

	private string value16;

	private string value17;

	/// <summary>
	/// Each property is a plain pass-through to its backing field, so setting null or an empty
	/// string is kept as given and read back unchanged.
	/// </summary>
	public string Value01 {
		get { return this.value01; }
		set { this.value01 = value; }
	}

	public string Value02 {
		get { return this.value02; }
		set { this.value02 = value; }
	}

	public string Value03 {
		get { return this.value03; }
		set { this.value03 = value; }
	}

	public string Value04 {
		get { return this.value04; }
		set { this.value04 = value; }
	}

	public string Value05 {
		get { return this.value05; }
		set { this.value05 = value; }
	}

	public string Value06 {
		get { return this.value06; }
		set { this.value06 = value; }
	}

	public string Value07 {
		get { return this.value07; }
		set { this.value07 = value; }
	}

	public string Value08 {
		get { return this.value08; }
		set { this.value08 = value; }
	}

	public string Value09 {
		get { return this.value09; }
		set { this.value09 = value; }
	}

	public string Value10 {
		get { return this.value10; }
		set { this.value10 = value; }
	}

	public string Value11 {
		get { return this.value11; }
		set { this.value11 = value; }
	}

	public string Value12 {
		get { return this.value12; }
		set { this.value12 = value; }
	}

	public string Value13 {
		get { return this.value13; }
		set { this.value13 = value; }
	}

	public string Value14 {
		get { return this.value14; }
		set { this.value14 = value; }
	}

	public string Value15 {
		get { return this.value15; }
		set { this.value15 = value; }
	}

	public string Value16 {
		get { return this.value16; }
		set { this.value16 = value; }
	}

	public string Value17 {
		get { return this.value17; }
		set { this.value17 = value; }
	}

	/// <summary>
	/// The constructor leaves all seventeen values null, so readers must handle null for any slot
	/// never assigned.
	/// </summary>
	public RecordFields() {
	}
}
