using System;
using System.Diagnostics;

internal class AboutForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Holds designer-created components so that Dispose can release them together; it stays null
	/// unless something assigns it.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button Button1;
	private System.Windows.Forms.GroupBox GroupBox2;
	private System.Windows.Forms.Label Label1;
	private System.Windows.Forms.Label Label2;
	private System.Windows.Forms.Label Label3;
	private System.Windows.Forms.GroupBox GroupBox3;
	private System.Windows.Forms.LinkLabel LinkLabel1;
	private System.Windows.Forms.Label Label4;
	private System.Windows.Forms.Label Label5;
	private System.Windows.Forms.Label Label6;
	private System.Windows.Forms.LinkLabel LinkLabel2;
	private System.Windows.Forms.LinkLabel LinkLabel3;
	private System.Windows.Forms.GroupBox GroupBox1;
	private System.Windows.Forms.Label Label9;
	private System.Windows.Forms.Label Label10;
	private System.Windows.Forms.Label Label7;
	private System.Windows.Forms.Label Label12;
	private System.Windows.Forms.Label Label13;
	private System.Windows.Forms.PictureBox PictureBox1;
	private System.Windows.Forms.LinkLabel LinkLabel4;
	private System.Windows.Forms.Label Label14;

	/// <summary>
	/// Releases the managed components only when called with disposing true, and always calls the
	/// base Form dispose afterwards.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the dialog's controls. Layout is suspended on each group box, the picture box and the
	/// form before children are added, then resumed and performed at the end, so positions are
	/// computed once rather than after every change. Button1 has DialogResult.Cancel, so clicking
	/// it closes a modal showing of this form.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		Button1 = new System.Windows.Forms.Button();
		GroupBox2 = new System.Windows.Forms.GroupBox();
		Label1 = new System.Windows.Forms.Label();
		Label2 = new System.Windows.Forms.Label();
		Label3 = new System.Windows.Forms.Label();
		GroupBox3 = new System.Windows.Forms.GroupBox();
		LinkLabel4 = new System.Windows.Forms.LinkLabel();
		Label14 = new System.Windows.Forms.Label();
		LinkLabel1 = new System.Windows.Forms.LinkLabel();
		Label4 = new System.Windows.Forms.Label();
		Label5 = new System.Windows.Forms.Label();
		Label6 = new System.Windows.Forms.Label();
		LinkLabel2 = new System.Windows.Forms.LinkLabel();
		LinkLabel3 = new System.Windows.Forms.LinkLabel();
		GroupBox1 = new System.Windows.Forms.GroupBox();
		Label9 = new System.Windows.Forms.Label();
		Label10 = new System.Windows.Forms.Label();
		Label7 = new System.Windows.Forms.Label();
		Label12 = new System.Windows.Forms.Label();
		Label13 = new System.Windows.Forms.Label();
		PictureBox1 = new System.Windows.Forms.PictureBox();
		GroupBox2.SuspendLayout();
		GroupBox3.SuspendLayout();
		GroupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
		SuspendLayout();
		// 
		// Button1
		// 
		Button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		Button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		Button1.Location = new System.Drawing.Point(212, 372);
		Button1.Name = "Button1";
		Button1.Size = new System.Drawing.Size(86, 33);
		Button1.TabIndex = 25;
		Button1.Text = "&OK";
		// 
		// GroupBox2
		// 
		GroupBox2.BackColor = System.Drawing.Color.Transparent;
		GroupBox2.Controls.Add(Label1);
		GroupBox2.Controls.Add(Label2);
		GroupBox2.Controls.Add(Label3);
		GroupBox2.Location = new System.Drawing.Point(10, 251);
		GroupBox2.Name = "GroupBox2";
		GroupBox2.Size = new System.Drawing.Size(507, 104);
		GroupBox2.TabIndex = 30;
		GroupBox2.TabStop = false;
		GroupBox2.Text = "License Information";
		// 
		// Label1
		// 
		Label1.AutoSize = true;
		Label1.Location = new System.Drawing.Point(36, 25);
		Label1.Name = "Label1";
		Label1.Size = new System.Drawing.Size(375, 13);
		Label1.TabIndex = 10;
		Label1.Text = "This is a single user license. No distribution to additional machines are allowed";
		// 
		// Label2
		// 
		Label2.AutoSize = true;
		Label2.Location = new System.Drawing.Point(39, 44);
		Label2.Name = "Label2";
		Label2.Size = new System.Drawing.Size(363, 13);
		Label2.TabIndex = 11;
		Label2.Text = "For the attention:";
		// 
		// Label3
		// 
		Label3.AutoSize = true;
		Label3.Location = new System.Drawing.Point(36, 74);
		Label3.Name = "Label3";
		Label3.Size = new System.Drawing.Size(192, 13);
		Label3.TabIndex = 13;
		Label3.Text = "None specified";
		// 
		// GroupBox3
		// 
		GroupBox3.BackColor = System.Drawing.Color.Transparent;
		GroupBox3.Controls.Add(LinkLabel4);
		GroupBox3.Controls.Add(Label14);
		GroupBox3.Controls.Add(LinkLabel1);
		GroupBox3.Controls.Add(Label4);
		GroupBox3.Controls.Add(Label5);
		GroupBox3.Controls.Add(Label6);
		GroupBox3.Controls.Add(LinkLabel2);
		GroupBox3.Controls.Add(LinkLabel3);
		GroupBox3.Location = new System.Drawing.Point(10, 114);
		GroupBox3.Name = "GroupBox3";
		GroupBox3.Size = new System.Drawing.Size(507, 131);
		GroupBox3.TabIndex = 29;
		GroupBox3.TabStop = false;
		GroupBox3.Text = "Support Information";
		// 
		// LinkLabel4
		// 
		LinkLabel4.AutoSize = true;
		LinkLabel4.Location = new System.Drawing.Point(143, 106);
		LinkLabel4.Name = "LinkLabel4";
		LinkLabel4.Size = new System.Drawing.Size(251, 13);
		LinkLabel4.TabIndex = 13;
		LinkLabel4.TabStop = true;
		LinkLabel4.Text = "http://www.examplesoftware.example/eula";
		LinkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel4_LinkClicked);
		// 
		// Label14
		// 
		Label14.AutoSize = true;
		Label14.Location = new System.Drawing.Point(41, 106);
		Label14.Name = "Label14";
		Label14.Size = new System.Drawing.Size(98, 13);
		Label14.TabIndex = 12;
		Label14.Text = "NSFMails Migrator";
		// 
		// LinkLabel1
		// 
		LinkLabel1.AutoSize = true;
		LinkLabel1.Location = new System.Drawing.Point(143, 55);
		LinkLabel1.Name = "LinkLabel1";
		LinkLabel1.Size = new System.Drawing.Size(251, 13);
		LinkLabel1.TabIndex = 11;
		LinkLabel1.TabStop = true;
		LinkLabel1.Text = "http://www.examplesoftware.example/eula";
		LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel1_LinkClicked);
		// 
		// Label4
		// 
		Label4.AutoSize = true;
		Label4.Location = new System.Drawing.Point(41, 55);
		Label4.Name = "Label4";
		Label4.Size = new System.Drawing.Size(80, 13);
		Label4.TabIndex = 10;
		Label4.Text = "Copyright notice:";
		// 
		// Label5
		// 
		Label5.AutoSize = true;
		Label5.Location = new System.Drawing.Point(41, 28);
		Label5.Name = "Label5";
		Label5.Size = new System.Drawing.Size(82, 13);
		Label5.TabIndex = 3;
		Label5.Text = "To download files:";
		// 
		// Label6
		// 
		Label6.AutoSize = true;
		Label6.Location = new System.Drawing.Point(38, 81);
		Label6.Name = "Label6";
		Label6.Size = new System.Drawing.Size(81, 13);
		Label6.TabIndex = 4;
		Label6.Text = "Free support is available with upgrades to the setup or performance of the product.";
		// 
		// LinkLabel2
		// 
		LinkLabel2.AutoSize = true;
		LinkLabel2.Location = new System.Drawing.Point(143, 27);
		LinkLabel2.Name = "LinkLabel2";
		LinkLabel2.Size = new System.Drawing.Size(138, 13);
		LinkLabel2.TabIndex = 8;
		LinkLabel2.TabStop = true;
		LinkLabel2.Text = "http://www.examplesoftware.example/support";
		LinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel2_LinkClicked);
		// 
		// LinkLabel3
		// 
		LinkLabel3.AutoSize = true;
		LinkLabel3.Location = new System.Drawing.Point(143, 81);
		LinkLabel3.Name = "LinkLabel3";
		LinkLabel3.Size = new System.Drawing.Size(121, 13);
		LinkLabel3.TabIndex = 9;
		LinkLabel3.TabStop = true;
		LinkLabel3.Text = "http://www.examplesoftware.example";
		LinkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel3_LinkClicked);
		// 
		// GroupBox1
		// 
		GroupBox1.BackColor = System.Drawing.Color.Transparent;
		GroupBox1.Controls.Add(Label9);
		GroupBox1.Controls.Add(Label10);
		GroupBox1.Controls.Add(Label7);
		GroupBox1.Controls.Add(Label12);
		GroupBox1.Location = new System.Drawing.Point(156, 16);
		GroupBox1.Name = "GroupBox1";
		GroupBox1.Size = new System.Drawing.Size(361, 61);
		GroupBox1.TabIndex = 28;
		GroupBox1.TabStop = false;
		GroupBox1.Text = "";
		// 
		// Label9
		// 
		Label9.AutoSize = true;
		Label9.Location = new System.Drawing.Point(15, 38);
		Label9.Name = "Label9";
		Label9.Size = new System.Drawing.Size(90, 13);
		Label9.TabIndex = 4;
		Label9.Text = "Professional Plus";
		// 
		// Label10
		// 
		Label10.AutoSize = true;
		Label10.Location = new System.Drawing.Point(15, 21);
		Label10.Name = "Label10";
		Label10.Size = new System.Drawing.Size(86, 13);
		Label10.TabIndex = 3;
		Label10.Text = "License to/from:";
		// 
		// Label7
		// 
		Label7.AutoSize = true;
		Label7.Location = new System.Drawing.Point(107, 21);
		Label7.Name = "Label7";
		Label7.Size = new System.Drawing.Size(113, 13);
		Label7.TabIndex = 0;
		Label7.Text = "The complete EULA text is available from the Start menu or the support link below.";
		// 
		// Label12
		// 
		Label12.AutoSize = true;
		Label12.Location = new System.Drawing.Point(107, 39);
		Label12.Name = "Label12";
		Label12.Size = new System.Drawing.Size(63, 13);
		Label12.TabIndex = 1;
		Label12.Text = "Copyright ? 2008, Example Software (Pty) Ltd. All rights reserved.";
		// 
		// Label13
		// 
		Label13.AutoSize = true;
		Label13.BackColor = System.Drawing.Color.Transparent;
		Label13.Location = new System.Drawing.Point(127, 96);
		Label13.Name = "Label13";
		Label13.Size = new System.Drawing.Size(300, 13);
		Label13.TabIndex = 2;
		Label13.Text = "V1.10";
		// 
		// PictureBox1
		// 
		PictureBox1.BackColor = System.Drawing.Color.Transparent;
		PictureBox1.Image = (System.Drawing.Image)ImageResources.BitmapResource20;
		PictureBox1.Location = new System.Drawing.Point(17, 11);
		PictureBox1.Name = "PictureBox1";
		PictureBox1.Size = new System.Drawing.Size(124, 77);
		PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		PictureBox1.TabIndex = 27;
		PictureBox1.TabStop = false;
		// 
		// about
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.WhiteSmoke;
		BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		ClientSize = new System.Drawing.Size(529, 417);
		Controls.Add(Label13);
		Controls.Add(GroupBox2);
		Controls.Add(PictureBox1);
		Controls.Add(GroupBox3);
		Controls.Add(GroupBox1);
		Controls.Add(Button1);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "about";
		Padding = new System.Windows.Forms.Padding(9);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "NSFMails Migrator V8.0.0.0 - ";
		Load += new System.EventHandler(about_Load);
		GroupBox2.ResumeLayout(false);
		GroupBox2.PerformLayout();
		GroupBox3.ResumeLayout(false);
		GroupBox3.PerformLayout();
		GroupBox1.ResumeLayout(false);
		GroupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	public AboutForm()
	{
		// Must run first: every control field is null until this call creates it.
		InitializeComponent();
	}


	public string AssemblyTitle
	{
		// Reads the executing assembly's AssemblyTitleAttribute. When that attribute is missing or
		// its Title is empty, it falls back to the assembly's file name. For example, a CodeBase
		// ending in Tool.exe yields "Tool".
		get
		{
			//Get application title from assembly attributes
			object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
			if (attributes.Length > 0)
			{
				// Only the first attribute is used; any further ones are ignored.
				System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
				if (titleAttribute.Title != "")
				{
					return titleAttribute.Title;
				}
			}
			return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
		}
	}


	public string AssemblyVersion
	{
		get
		{
			string arg = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			return arg;
		}
	}


	public string AssemblyDescription
	{
		get
		{
			object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
			if (attributes.Length == 0)
			{
				return "";
			}
			else
			{
				// The returned value may itself be empty if the attribute was declared with an
				// empty string.
				string result = ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
				return result;
			}
		}
	}


	public string AssemblyProduct
	{
		get
		{
			object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
			if (attributes.Length == 0)
			{
				return "";
			}
			else
			{
				string result = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
				return result;
			}
		}
	}


	public string AssemblyCopyright
	{
		get
		{
			object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
			if (attributes.Length == 0)
			{
				return "";
			}
			else
			{
				string result = ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
				return result;
			}
		}
	}


	public string AssemblyCompany
	{
		get
		{
			object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
			if (attributes.Length == 0)
			{
				return "";
			}
			string result = ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
			return result;
		}
	}

	private void LinkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Process.Start with a web address hands it to the shell, which opens it in the user's
		// default browser. The other link handlers work the same way.
		Process.Start("http://www.examplesoftware.example/");
	}

	private void LinkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://www.examplesoftware.example/eula");
	}

	private void LinkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://www.examplesoftware.example/support");
	}

	private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://www.examplesoftware.example/downloads");
	}

	private void about_Load(object sender, System.EventArgs e)
	{
	}
}
