/*
 * Shows a fixed dialog with one text box, where Enter and Escape act as OK and Cancel; each
 * button's DialogResult closes the dialog, and OK first runs OkButton_Click to write the trimmed
 * text to the current user's registry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// The registration dialog: OK stores the typed key where MainForm3.zu() reads it, and zu() alone
/// decides whether it registers the program; Cancel stores nothing.
/// </summary>
public class CredentialForm : Form
{
    private Label keyLabel;
    private TextBox keyTextBox;
    private Button okButton;
    private Button cancelButton;

    public CredentialForm()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // CreateSubKey opens the key or creates it when absent, so the first registration also
        // succeeds.
        RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm3.RegistrySubKey);
        // Trimmed, so spaces copied around the key do not make zu() refuse it.
        key.SetValue(MainForm3.RegistryValueName, keyTextBox.Text.Trim());
        key.Close();
    }

    private void InitializeComponent()
    {
        keyLabel = new Label();
        keyTextBox = new TextBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        keyLabel.AutoSize = true;
        keyLabel.Location = new Point(12, 15);
        keyLabel.Name = "keyLabel";
        keyLabel.Text = "Registration key:";
        keyTextBox.Location = new Point(12, 35);
        keyTextBox.Name = "keyTextBox";
        keyTextBox.Size = new Size(360, 20);
        keyTextBox.TabIndex = 0;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(216, 70);
        okButton.Name = "okButton";
        okButton.Size = new Size(75, 25);
        okButton.TabIndex = 1;
        okButton.Text = "OK";
        okButton.Click += OkButton_Click;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(297, 70);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(75, 25);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(384, 107);
        Controls.Add(keyLabel);
        Controls.Add(keyTextBox);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CredentialForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Register";
        ResumeLayout(false);
        PerformLayout();
    }
}
