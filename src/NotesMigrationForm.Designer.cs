using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            DisposeResource(components);
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.logoBox = CreatePictureBox();
        this.messageLabel = CreateLabel();
        this.formatGroup = CreateGroupBox();
        this.HtmlRadio = CreateRadioButton();
        this.MboxRadio = CreateRadioButton();
        this.EmlRadio = CreateRadioButton();
        this.MsgRadio = CreateRadioButton();
        this.SecondEmlRadio = CreateRadioButton();
        this.PstRadio = CreateRadioButton();
        this.VCardRadio = CreateRadioButton();
        this.IcsMsgRadio = CreateRadioButton();
        this.CsvRadio = CreateRadioButton();
        this.destinationLabel = CreateLabel();
        this.inputBox = CreateTextBox();
        this.browseButton = CreateButton();
        this.progressGroup = CreateGroupBox();
        this.databaseCaptionLabel = CreateLabel();
        this.databaseLabel = CreateLabel();
        this.folderCaptionLabel = CreateLabel();
        this.folderLabel = CreateLabel();
        this.pathCaptionLabel = CreateLabel();
        this.outputTextBox = CreateTextBox();
        this.subjectCaptionLabel = CreateLabel();
        this.subjectLabel = CreateLabel();
        this.itemsCaptionLabel = CreateLabel();
        this.countLabel = CreateLabel();
        this.foldersCaptionLabel = CreateLabel();
        this.folderProgressBar = CreateProgressBar();
        this.progressBar = CreateProgressBar();
        this.statusLink = CreateLinkLabel();
        this.actionButton = CreateButton();
        this.copyrightLabel = CreateLabel();
        this.versionLabel = CreateLabel();
        this.folderDialog = CreateFolderBrowserDialog();
        this.saveDialog = CreateSaveFileDialog();
        BeginInitialize(this.logoBox);
        SuspendControlLayout(this.formatGroup);
        SuspendControlLayout(this.progressGroup);
        SuspendControlLayoutUpdates(this);
        //
        // logoBox
        //
        this.logoBox.Image = ImageResources.BitmapResource20;
        this.logoBox.Location = new Point(12, 12);
        this.logoBox.Name = "logoBox";
        this.logoBox.Size = new Size(48, 48);
        this.logoBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.logoBox.TabIndex = 0;
        this.logoBox.TabStop = false;
        //
        // messageLabel
        //
        this.messageLabel.Location = new Point(70, 12);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new Size(512, 48);
        this.messageLabel.TabIndex = 1;
        this.messageLabel.Text = "Choose a format and a destination folder, then click Start to export the checked folders.";
        this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // formatGroup
        //
        this.formatGroup.Controls.Add(this.HtmlRadio);
        this.formatGroup.Controls.Add(this.MboxRadio);
        this.formatGroup.Controls.Add(this.EmlRadio);
        this.formatGroup.Controls.Add(this.MsgRadio);
        this.formatGroup.Controls.Add(this.SecondEmlRadio);
        this.formatGroup.Controls.Add(this.PstRadio);
        this.formatGroup.Controls.Add(this.VCardRadio);
        this.formatGroup.Controls.Add(this.IcsMsgRadio);
        this.formatGroup.Controls.Add(this.CsvRadio);
        this.formatGroup.Location = new Point(12, 66);
        this.formatGroup.Name = "formatGroup";
        this.formatGroup.Size = new Size(570, 110);
        this.formatGroup.TabIndex = 2;
        this.formatGroup.TabStop = false;
        this.formatGroup.Text = "Save as";
        //
        // HtmlRadio
        //
        this.HtmlRadio.Checked = true;
        this.HtmlRadio.Location = new Point(15, 22);
        this.HtmlRadio.Name = "HtmlRadio";
        this.HtmlRadio.Size = new Size(170, 24);
        this.HtmlRadio.TabIndex = 0;
        this.HtmlRadio.TabStop = true;
        this.HtmlRadio.Text = "HTML";
        //
        // MboxRadio
        //
        this.MboxRadio.Location = new Point(200, 22);
        this.MboxRadio.Name = "MboxRadio";
        this.MboxRadio.Size = new Size(170, 24);
        this.MboxRadio.TabIndex = 1;
        this.MboxRadio.Text = "MBOX";
        //
        // EmlRadio
        //
        this.EmlRadio.Location = new Point(385, 22);
        this.EmlRadio.Name = "EmlRadio";
        this.EmlRadio.Size = new Size(170, 24);
        this.EmlRadio.TabIndex = 2;
        this.EmlRadio.Text = "EML";
        //
        // MsgRadio
        //
        this.MsgRadio.Location = new Point(15, 50);
        this.MsgRadio.Name = "MsgRadio";
        this.MsgRadio.Size = new Size(170, 24);
        this.MsgRadio.TabIndex = 3;
        this.MsgRadio.Text = "MSG";
        //
        // SecondEmlRadio
        //
        this.SecondEmlRadio.Location = new Point(200, 50);
        this.SecondEmlRadio.Name = "SecondEmlRadio";
        this.SecondEmlRadio.Size = new Size(170, 24);
        this.SecondEmlRadio.TabIndex = 4;
        this.SecondEmlRadio.Text = "EML";
        //
        // PstRadio
        //
        this.PstRadio.Location = new Point(385, 50);
        this.PstRadio.Name = "PstRadio";
        this.PstRadio.Size = new Size(170, 24);
        this.PstRadio.TabIndex = 5;
        this.PstRadio.Text = "PST";
        //
        // VCardRadio
        //
        this.VCardRadio.Location = new Point(15, 78);
        this.VCardRadio.Name = "VCardRadio";
        this.VCardRadio.Size = new Size(170, 24);
        this.VCardRadio.TabIndex = 6;
        this.VCardRadio.Text = "vCard";
        //
        // IcsMsgRadio
        //
        this.IcsMsgRadio.Location = new Point(200, 78);
        this.IcsMsgRadio.Name = "IcsMsgRadio";
        this.IcsMsgRadio.Size = new Size(170, 24);
        this.IcsMsgRadio.TabIndex = 7;
        this.IcsMsgRadio.Text = "ICS/MSG";
        //
        // CsvRadio
        //
        this.CsvRadio.Location = new Point(385, 78);
        this.CsvRadio.Name = "CsvRadio";
        this.CsvRadio.Size = new Size(170, 24);
        this.CsvRadio.TabIndex = 8;
        this.CsvRadio.Text = "CSV";
        //
        // destinationLabel
        //
        this.destinationLabel.AutoSize = true;
        this.destinationLabel.Location = new Point(12, 186);
        this.destinationLabel.Name = "destinationLabel";
        this.destinationLabel.TabIndex = 3;
        this.destinationLabel.Text = "Destination folder:";
        //
        // inputBox
        //
        this.inputBox.Location = new Point(12, 206);
        this.inputBox.Name = "inputBox";
        this.inputBox.Size = new Size(480, 20);
        this.inputBox.TabIndex = 4;
        //
        // browseButton
        //
        this.browseButton.Location = new Point(498, 204);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new Size(84, 24);
        this.browseButton.TabIndex = 5;
        this.browseButton.Text = "Browse...";
        this.browseButton.Click += new EventHandler(this.OnBrowseClick);
        //
        // progressGroup
        //
        this.progressGroup.Controls.Add(this.databaseCaptionLabel);
        this.progressGroup.Controls.Add(this.databaseLabel);
        this.progressGroup.Controls.Add(this.folderCaptionLabel);
        this.progressGroup.Controls.Add(this.folderLabel);
        this.progressGroup.Controls.Add(this.pathCaptionLabel);
        this.progressGroup.Controls.Add(this.outputTextBox);
        this.progressGroup.Controls.Add(this.subjectCaptionLabel);
        this.progressGroup.Controls.Add(this.subjectLabel);
        this.progressGroup.Controls.Add(this.itemsCaptionLabel);
        this.progressGroup.Controls.Add(this.countLabel);
        this.progressGroup.Controls.Add(this.foldersCaptionLabel);
        this.progressGroup.Controls.Add(this.folderProgressBar);
        this.progressGroup.Controls.Add(this.progressBar);
        this.progressGroup.Location = new Point(12, 238);
        this.progressGroup.Name = "progressGroup";
        this.progressGroup.Size = new Size(570, 200);
        this.progressGroup.TabIndex = 6;
        this.progressGroup.TabStop = false;
        this.progressGroup.Text = "Progress";
        //
        // databaseCaptionLabel
        //
        this.databaseCaptionLabel.Location = new Point(12, 24);
        this.databaseCaptionLabel.Name = "databaseCaptionLabel";
        this.databaseCaptionLabel.Size = new Size(80, 18);
        this.databaseCaptionLabel.TabIndex = 0;
        this.databaseCaptionLabel.Text = "Database:";
        //
        // databaseLabel
        //
        this.databaseLabel.Location = new Point(100, 24);
        this.databaseLabel.Name = "databaseLabel";
        this.databaseLabel.Size = new Size(455, 18);
        this.databaseLabel.TabIndex = 1;
        //
        // folderCaptionLabel
        //
        this.folderCaptionLabel.Location = new Point(12, 48);
        this.folderCaptionLabel.Name = "folderCaptionLabel";
        this.folderCaptionLabel.Size = new Size(80, 18);
        this.folderCaptionLabel.TabIndex = 2;
        this.folderCaptionLabel.Text = "Folder:";
        //
        // folderLabel
        //
        this.folderLabel.Location = new Point(100, 48);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new Size(455, 18);
        this.folderLabel.TabIndex = 3;
        //
        // pathCaptionLabel
        //
        this.pathCaptionLabel.Location = new Point(12, 72);
        this.pathCaptionLabel.Name = "pathCaptionLabel";
        this.pathCaptionLabel.Size = new Size(80, 18);
        this.pathCaptionLabel.TabIndex = 4;
        this.pathCaptionLabel.Text = "Path:";
        //
        // outputTextBox
        //
        this.outputTextBox.Location = new Point(100, 69);
        this.outputTextBox.Name = "outputTextBox";
        this.outputTextBox.ReadOnly = true;
        this.outputTextBox.Size = new Size(455, 20);
        this.outputTextBox.TabIndex = 5;
        //
        // subjectCaptionLabel
        //
        this.subjectCaptionLabel.Location = new Point(12, 96);
        this.subjectCaptionLabel.Name = "subjectCaptionLabel";
        this.subjectCaptionLabel.Size = new Size(80, 18);
        this.subjectCaptionLabel.TabIndex = 6;
        this.subjectCaptionLabel.Text = "Subject:";
        //
        // subjectLabel
        //
        this.subjectLabel.Location = new Point(100, 96);
        this.subjectLabel.Name = "subjectLabel";
        this.subjectLabel.Size = new Size(455, 18);
        this.subjectLabel.TabIndex = 7;
        //
        // itemsCaptionLabel
        //
        this.itemsCaptionLabel.Location = new Point(12, 120);
        this.itemsCaptionLabel.Name = "itemsCaptionLabel";
        this.itemsCaptionLabel.Size = new Size(80, 18);
        this.itemsCaptionLabel.TabIndex = 8;
        this.itemsCaptionLabel.Text = "Items:";
        //
        // countLabel
        //
        this.countLabel.Location = new Point(100, 120);
        this.countLabel.Name = "countLabel";
        this.countLabel.Size = new Size(455, 18);
        this.countLabel.TabIndex = 9;
        //
        // foldersCaptionLabel
        //
        this.foldersCaptionLabel.Location = new Point(12, 146);
        this.foldersCaptionLabel.Name = "foldersCaptionLabel";
        this.foldersCaptionLabel.Size = new Size(80, 18);
        this.foldersCaptionLabel.TabIndex = 10;
        this.foldersCaptionLabel.Text = "Folders:";
        //
        // folderProgressBar
        //
        this.folderProgressBar.Location = new Point(100, 144);
        this.folderProgressBar.Name = "folderProgressBar";
        this.folderProgressBar.Size = new Size(455, 18);
        this.folderProgressBar.TabIndex = 11;
        //
        // progressBar
        //
        this.progressBar.Location = new Point(12, 172);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new Size(543, 18);
        this.progressBar.Style = ProgressBarStyle.Marquee;
        this.progressBar.TabIndex = 12;
        this.progressBar.Visible = false;
        //
        // statusLink
        //
        this.statusLink.Location = new Point(12, 452);
        this.statusLink.Name = "statusLink";
        this.statusLink.Size = new Size(450, 18);
        this.statusLink.TabIndex = 7;
        this.statusLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnStatusLinkClicked);
        //
        // actionButton
        //
        this.actionButton.Location = new Point(482, 446);
        this.actionButton.Name = "actionButton";
        this.actionButton.Size = new Size(100, 30);
        this.actionButton.TabIndex = 8;
        this.actionButton.Text = "Start";
        this.actionButton.Click += new EventHandler(this.OnStartClick);
        //
        // copyrightLabel
        //
        this.copyrightLabel.AutoSize = true;
        this.copyrightLabel.Location = new Point(12, 490);
        this.copyrightLabel.Name = "copyrightLabel";
        this.copyrightLabel.TabIndex = 9;
        this.copyrightLabel.Text = "Copyright © 2008, Example Software (Pty) Ltd. All rights reserved.";
        //
        // versionLabel
        //
        this.versionLabel.Location = new Point(482, 490);
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.Size = new Size(100, 18);
        this.versionLabel.TabIndex = 10;
        this.versionLabel.Text = "V1.10";
        this.versionLabel.TextAlign = ContentAlignment.TopRight;
        //
        // NotesMigrationForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(594, 516);
        this.Controls.Add(this.logoBox);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.formatGroup);
        this.Controls.Add(this.destinationLabel);
        this.Controls.Add(this.inputBox);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.progressGroup);
        this.Controls.Add(this.statusLink);
        this.Controls.Add(this.actionButton);
        this.Controls.Add(this.copyrightLabel);
        this.Controls.Add(this.versionLabel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NotesMigrationForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Export";
        this.Load += new EventHandler(this.HandleLoad);
        ((ISupportInitialize)this.logoBox).EndInit();
        this.formatGroup.ResumeLayout(false);
        this.progressGroup.ResumeLayout(false);
        this.progressGroup.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
