using System.Windows.Forms;

public class CredentialForm : Form
{
}
