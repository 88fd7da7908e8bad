/*
 * Shows a fixed-size WinForms dialog with labels, a logo, separator lines and three buttons, and
 * handles their clicks. Export sets Message to a fixed marker and closes the form. Clear disables
 * the form while a credential dialog runs modally, then builds a MainForm3 and closes if its zu()
 * call returns true. Browse and the link label pass web addresses to the shell. Static one-line
 * helpers wrap the framework calls used by setup and the handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

public class MainForm : Form
{
	/// <summary>
	/// Non-null only while the credential dialog is open; CredentialForm_FormClosed resets it so a
	/// later click can open a new one.
	/// </summary>
	private CredentialForm credentialForm;

	private MainForm3 mainForm3;

	private IContainer components;

	private Button butExport;

	private Button butClear;

	private PictureBox picLogo;

	private Label lblHeading;

	private Label lblSubHeading;

	private Label lblPath;

	private Button butSel;

	private LinkLabel lnkWebsite;

	private Label lblInfo;

	private Label label2;

	private Label label4;

	private Label label9;

	private Label lblDestination;

	private Label lblDestinationServer;

	private Label label5;

	private Label lblLocation;

	private PictureBox picSeparator;

	private Label label7;

	private PictureBox picLine;

	/// <summary>
	/// Only ButExport_Click assigns this here, just before closing the form.
	/// </summary>
	private string message;

	public string Message
	{
		get
		{
			return message;
		}
		set
		{
			message = value;
		}
	}

	public MainForm()
	{
		InitializeComponent();
	}

	private void ButExport_Click(object sender, EventArgs e)
	{
		Message = "NSF";
		CloseForm(this);
	}

	private void ButClear_Click(object sender, EventArgs e)
	{
		if (credentialForm == null)
		{
			// Disabling here is matched by re-enabling in CredentialForm_FormClosed, so these two
			// steps must stay paired.
			SetEnabled(this, false);
			credentialForm = new CredentialForm();
			SetOwner(credentialForm, this);
			SetStartPosition(credentialForm, FormStartPosition.CenterScreen);
			AddFormClosedHandler(credentialForm, CredentialForm_FormClosed);
			// ShowDialog blocks until the dialog closes, so the closed handler has already run
			// when the next line executes.
			ShowChildDialog(credentialForm);
		}
		// A new instance is built on every click, whether or not the dialog was shown.
		mainForm3 = new MainForm3();
		if (mainForm3.zu())
		{
			CloseForm(this);
		}
	}

	private void ButSel_Click(object sender, EventArgs e)
	{
		OpenUrl("http://www.vendor.example/domino-exchange/domino-migrator");
	}

	private void LnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		OpenUrl("http://www.vendor.example");
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			DisposeComponent(components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout is suspended and the picture boxes are put in init mode before properties are set,
	/// then resumed and ended at the close, so the controls are not laid out again after each
	/// change.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = CreateResourceManager(ResolveType(typeof(MainForm).TypeHandle));
		butExport = CreateButton();
		butClear = CreateButton();
		picLogo = CreatePictureBox();
		lnkWebsite = CreateLinkLabel();
		lblHeading = CreateLabel();
		lblSubHeading = CreateLabel();
		lblPath = CreateLabel();
		butSel = CreateButton();
		lblInfo = CreateLabel();
		label2 = CreateLabel();
		label4 = CreateLabel();
		label9 = CreateLabel();
		lblDestination = CreateLabel();
		lblDestinationServer = CreateLabel();
		label5 = CreateLabel();
		lblLocation = CreateLabel();
		picSeparator = CreatePictureBox();
		label7 = CreateLabel();
		picLine = CreatePictureBox();
		BeginInitialize(picLogo);
		BeginInitialize(picSeparator);
		BeginInitialize(picLine);
		SuspendFormLayout(this);
		butExport.Location = new Point(357, 207);
		butExport.Name = "butExport";
		butExport.Size = new Size(144, 37);
		butExport.TabIndex = 0;
		butExport.Text = "BtnExport";
		butExport.UseVisualStyleBackColor = true;
		butExport.Click += ButExport_Click;
		butClear.Location = new Point(106, 207);
		butClear.Name = "butClear";
		butClear.Size = new Size(127, 37);
		butClear.TabIndex = 1;
		butClear.Text = "&Clear";
		butClear.UseVisualStyleBackColor = true;
		butClear.Click += ButClear_Click;
		picLogo.BackColor = Color.Transparent;
		picLogo.Image = ImageResources.BitmapResource20;
		picLogo.Location = new Point(473, -1);
		picLogo.Name = "PicLogo";
		picLogo.Size = new Size(124, 77);
		picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
		picLogo.TabIndex = 2;
		picLogo.TabStop = false;
		lnkWebsite.AutoSize = true;
		lnkWebsite.BackColor = Color.Transparent;
		lnkWebsite.Cursor = Cursors.Hand;
		lnkWebsite.Location = new Point(132, 139);
		lnkWebsite.Margin = new Padding(2, 0, 2, 0);
		lnkWebsite.Name = "RelaseNotes";
		lnkWebsite.Size = new Size(251, 13);
		lnkWebsite.TabIndex = 49;
		lnkWebsite.TabStop = true;
		lnkWebsite.Text = "http://www.vendor.example";
		lnkWebsite.LinkClicked += LnkWebsite_LinkClicked;
		lblInfo.AutoSize = true;
		lblInfo.BackColor = Color.Transparent;
		lblInfo.Location = new Point(14, 139);
		lblInfo.Margin = new Padding(2, 0, 2, 0);
		lblInfo.Name = "LInfo";
		lblInfo.Size = new Size(103, 13);
		lblInfo.TabIndex = 48;
		lblInfo.Text = "Extra Information";
		lblHeading.AutoSize = true;
		lblHeading.BackColor = Color.Transparent;
		lblHeading.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblHeading.Location = new Point(12, 12);
		lblHeading.Name = "label6";
		lblHeading.Size = new Size(365, 23);
		lblHeading.TabIndex = 3;
		lblHeading.Text = "CONVERTING DOMINO MAIL TO";
		lblSubHeading.AutoSize = true;
		lblSubHeading.BackColor = Color.Transparent;
		lblSubHeading.Location = new Point(370, 20);
		lblSubHeading.Name = "label3";
		lblSubHeading.Size = new Size(44, 13);
		lblSubHeading.TabIndex = 4;
		lblSubHeading.Text = "EXCHANGE MAIL CLIENT APPLICATION";
		lblPath.AutoSize = true;
		lblPath.BackColor = Color.Transparent;
		lblPath.ForeColor = Color.Red;
		lblPath.Location = new Point(132, 85);
		lblPath.Name = "label1";
		lblPath.Size = new Size(314, 13);
		lblPath.TabIndex = 5;
		lblPath.Text = "Path";
		butSel.Location = new Point(256, 207);
		butSel.Name = "butSel";
		butSel.Size = new Size(75, 37);
		butSel.TabIndex = 6;
		butSel.Text = "Browse";
		butSel.UseVisualStyleBackColor = true;
		butSel.Click += ButSel_Click;
		label2.AutoSize = true;
		label2.BackColor = Color.Transparent;
		label2.Location = new Point(341, 168);
		label2.Margin = new Padding(2, 0, 2, 0);
		label2.Name = "label2";
		label2.Size = new Size(121, 13);
		label2.TabIndex = 47;
		label2.Text = "label2";
		label4.AutoSize = true;
		label4.BackColor = Color.Transparent;
		label4.Location = new Point(257, 168);
		label4.Margin = new Padding(2, 0, 2, 0);
		label4.Name = "label4";
		label4.Size = new Size(85, 13);
		label4.TabIndex = 46;
		label4.Text = "Label6";
		label9.AutoSize = true;
		label9.BackColor = Color.Transparent;
		label9.Location = new Point(86, 168);
		label9.Margin = new Padding(2, 0, 2, 0);
		label9.Name = "label9";
		label9.Size = new Size(121, 13);
		label9.TabIndex = 45;
		label9.Text = "Label9";
		lblDestination.AutoSize = true;
		lblDestination.BackColor = Color.Transparent;
		lblDestination.Location = new Point(14, 168);
		lblDestination.Margin = new Padding(2, 0, 2, 0);
		lblDestination.Name = "LDesti";
		lblDestination.Size = new Size(66, 13);
		lblDestination.TabIndex = 44;
		lblDestination.Text = "DOMINO/LOTUS NOTES MAIL";
		lblDestinationServer.AutoSize = true;
		lblDestinationServer.BackColor = Color.Transparent;
		lblDestinationServer.Location = new Point(14, 85);
		lblDestinationServer.Margin = new Padding(2, 0, 2, 0);
		lblDestinationServer.Name = "label1";
		lblDestinationServer.Size = new Size(111, 13);
		lblDestinationServer.TabIndex = 42;
		lblDestinationServer.Text = "Destination Server";
		label5.AutoSize = true;
		label5.BackColor = Color.Transparent;
		label5.Location = new Point(14, 110);
		label5.Margin = new Padding(2, 0, 2, 0);
		label5.Name = "label5";
		label5.Size = new Size(105, 13);
		label5.TabIndex = 41;
		label5.Text = "Label5";
		lblLocation.AutoSize = true;
		lblLocation.BackColor = Color.Transparent;
		lblLocation.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblLocation.Location = new Point(120, 110);
		lblLocation.Margin = new Padding(2, 0, 2, 0);
		lblLocation.Name = "LLocation";
		lblLocation.Size = new Size(458, 13);
		lblLocation.TabIndex = 39;
		lblLocation.Text = "Label10";
		picSeparator.BorderStyle = BorderStyle.FixedSingle;
		picSeparator.Location = new Point(3, 77);
		picSeparator.Margin = new Padding(2, 3, 2, 3);
		picSeparator.Name = "Group3";
		picSeparator.Size = new Size(605, 1);
		picSeparator.TabIndex = 50;
		picSeparator.TabStop = false;
		label7.AutoSize = true;
		label7.BackColor = Color.Transparent;
		label7.Location = new Point(12, 47);
		label7.Margin = new Padding(2, 0, 2, 0);
		label7.Name = "label7";
		label7.Size = new Size(433, 13);
		label7.TabIndex = 51;
		label7.Text = "label8";
		picLine.BackColor = Color.Gray;
		picLine.Location = new Point(0, 192);
		picLine.Name = "LBlue";
		picLine.Size = new Size(612, 1);
		picLine.TabIndex = 52;
		picLine.TabStop = false;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.Info;
		BackgroundImageLayout = ImageLayout.Stretch;
		ClientSize = new Size(612, 253);
		Controls.Add(picLine);
		Controls.Add(label7);
		Controls.Add(picSeparator);
		Controls.Add(lblDestinationServer);
		Controls.Add(label5);
		Controls.Add(lblLocation);
		Controls.Add(butSel);
		Controls.Add(lnkWebsite);
		Controls.Add(lblInfo);
		Controls.Add(label2);
		Controls.Add(label4);
		Controls.Add(label9);
		Controls.Add(lblDestination);
		Controls.Add(lblPath);
		Controls.Add(lblSubHeading);
		Controls.Add(lblHeading);
		Controls.Add(picLogo);
		Controls.Add(butClear);
		Controls.Add(butExport);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "NSFAdvOption";
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Domino Mail Advanced Option";
		((ISupportInitialize)picLogo).EndInit();
		((ISupportInitialize)picSeparator).EndInit();
		((ISupportInitialize)picLine).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private void CredentialForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		credentialForm = null;
		SetEnabled(this, true);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static void SetEnabled(Control control, bool enabled)
	{
		control.Enabled = enabled;
	}

	internal static void SetOwner(Form form, Form owner)
	{
		form.Owner = owner;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static void AddFormClosedHandler(Form form, FormClosedEventHandler handler)
	{
		form.FormClosed += handler;
	}

	internal static DialogResult ShowChildDialog(Form form)
	{
		return form.ShowDialog();
	}

	internal static Process OpenUrl(string url)
	{
		// Process.Start may return null when no new process is started for the address.
		return Process.Start(url);
	}

	internal static void DisposeComponent(IDisposable component)
	{
		component.Dispose();
	}

	internal static Type ResolveType(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static ComponentResourceManager CreateResourceManager(Type type)
	{
		return new ComponentResourceManager(type);
	}

	internal static Button CreateButton()
	{
		return new Button();
	}

	internal static Label CreateLabel()
	{
		return new Label();
	}

	internal static PictureBox CreatePictureBox()
	{
		return new PictureBox();
	}

	internal static LinkLabel CreateLinkLabel()
	{
		return new LinkLabel();
	}

	internal static void BeginInitialize(ISupportInitialize component)
	{
		component.BeginInit();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}
}
