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
        this.sourceLabel = CreateLabel();
        this.inputBox = CreateTextBox();
        this.browseButton = CreateButton();
        this.optionsGroup = CreateGroupBox();
        this.dateLabel = CreateLabel();
        this.sizeLabel = CreateLabel();
        this.folderLabel = CreateLabel();
        this.messageLabel2 = CreateLabel();
        this.totalLabel = CreateLabel();
        this.outputTextBox = CreateTextBox();
        this.subjectLabel = CreateLabel();
        this.itemLabel = CreateLabel();
        this.elapsedLabel = CreateLabel();
        this.countLabel = CreateLabel();
        this.countLabel2 = CreateLabel();
        this.detailProgressBar = CreateProgressBar();
        this.progressBar = CreateProgressBar();
        this.statusLink = CreateLinkLabel();
        this.actionButton = CreateButton();
        this.copyrightLabel = CreateLabel();
        this.versionLabel = CreateLabel();
        this.folderDialog = CreateFolderBrowserDialog();
        this.saveDialog = CreateSaveFileDialog();
        BeginInitialize(this.logoBox);
        SuspendControlLayout(this.formatGroup);
        SuspendControlLayout(this.optionsGroup);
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
        // sourceLabel
        //
        this.sourceLabel.AutoSize = true;
        this.sourceLabel.Location = new Point(12, 186);
        this.sourceLabel.Name = "sourceLabel";
        this.sourceLabel.TabIndex = 3;
        this.sourceLabel.Text = "Destination folder:";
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
        // optionsGroup
        //
        this.optionsGroup.Controls.Add(this.dateLabel);
        this.optionsGroup.Controls.Add(this.sizeLabel);
        this.optionsGroup.Controls.Add(this.folderLabel);
        this.optionsGroup.Controls.Add(this.messageLabel2);
        this.optionsGroup.Controls.Add(this.totalLabel);
        this.optionsGroup.Controls.Add(this.outputTextBox);
        this.optionsGroup.Controls.Add(this.subjectLabel);
        this.optionsGroup.Controls.Add(this.itemLabel);
        this.optionsGroup.Controls.Add(this.elapsedLabel);
        this.optionsGroup.Controls.Add(this.countLabel);
        this.optionsGroup.Controls.Add(this.countLabel2);
        this.optionsGroup.Controls.Add(this.detailProgressBar);
        this.optionsGroup.Controls.Add(this.progressBar);
        this.optionsGroup.Location = new Point(12, 238);
        this.optionsGroup.Name = "optionsGroup";
        this.optionsGroup.Size = new Size(570, 200);
        this.optionsGroup.TabIndex = 6;
        this.optionsGroup.TabStop = false;
        this.optionsGroup.Text = "Progress";
        //
        // dateLabel
        //
        this.dateLabel.Location = new Point(12, 24);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new Size(80, 18);
        this.dateLabel.TabIndex = 0;
        this.dateLabel.Text = "Database:";
        //
        // sizeLabel
        //
        this.sizeLabel.Location = new Point(100, 24);
        this.sizeLabel.Name = "sizeLabel";
        this.sizeLabel.Size = new Size(455, 18);
        this.sizeLabel.TabIndex = 1;
        //
        // folderLabel
        //
        this.folderLabel.Location = new Point(12, 48);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new Size(80, 18);
        this.folderLabel.TabIndex = 2;
        this.folderLabel.Text = "Folder:";
        //
        // messageLabel2
        //
        this.messageLabel2.Location = new Point(100, 48);
        this.messageLabel2.Name = "messageLabel2";
        this.messageLabel2.Size = new Size(455, 18);
        this.messageLabel2.TabIndex = 3;
        //
        // totalLabel
        //
        this.totalLabel.Location = new Point(12, 72);
        this.totalLabel.Name = "totalLabel";
        this.totalLabel.Size = new Size(80, 18);
        this.totalLabel.TabIndex = 4;
        this.totalLabel.Text = "Path:";
        //
        // outputTextBox
        //
        this.outputTextBox.Location = new Point(100, 69);
        this.outputTextBox.Name = "outputTextBox";
        this.outputTextBox.ReadOnly = true;
        this.outputTextBox.Size = new Size(455, 20);
        this.outputTextBox.TabIndex = 5;
        //
        // subjectLabel
        //
        this.subjectLabel.Location = new Point(12, 96);
        this.subjectLabel.Name = "subjectLabel";
        this.subjectLabel.Size = new Size(80, 18);
        this.subjectLabel.TabIndex = 6;
        this.subjectLabel.Text = "Subject:";
        //
        // itemLabel
        //
        this.itemLabel.Location = new Point(100, 96);
        this.itemLabel.Name = "itemLabel";
        this.itemLabel.Size = new Size(455, 18);
        this.itemLabel.TabIndex = 7;
        //
        // elapsedLabel
        //
        this.elapsedLabel.Location = new Point(12, 120);
        this.elapsedLabel.Name = "elapsedLabel";
        this.elapsedLabel.Size = new Size(80, 18);
        this.elapsedLabel.TabIndex = 8;
        this.elapsedLabel.Text = "Items:";
        //
        // countLabel
        //
        this.countLabel.Location = new Point(100, 120);
        this.countLabel.Name = "countLabel";
        this.countLabel.Size = new Size(455, 18);
        this.countLabel.TabIndex = 9;
        //
        // countLabel2
        //
        this.countLabel2.Location = new Point(12, 146);
        this.countLabel2.Name = "countLabel2";
        this.countLabel2.Size = new Size(80, 18);
        this.countLabel2.TabIndex = 10;
        this.countLabel2.Text = "Folders:";
        //
        // detailProgressBar
        //
        this.detailProgressBar.Location = new Point(100, 144);
        this.detailProgressBar.Name = "detailProgressBar";
        this.detailProgressBar.Size = new Size(455, 18);
        this.detailProgressBar.TabIndex = 11;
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
        this.Controls.Add(this.sourceLabel);
        this.Controls.Add(this.inputBox);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.optionsGroup);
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
        this.optionsGroup.ResumeLayout(false);
        this.optionsGroup.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
