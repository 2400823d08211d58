#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MP3Diffs
{
    public partial class FormMP3Diffs : Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components = null;

        private readonly Panel gpDivider = new Panel();
        private readonly string glFileStringLeft = string.Empty;
        private readonly string glFileStringRight = string.Empty;

        private readonly List<string> glLinesDifferent = new List<string>();
        private readonly List<string> glLinesSame = new List<string>();
        private MenuStrip menuStrip1;
        private ToolTip toolTip1;
        private Button ButtonLoadLeftFile;
        private Button ButtonCompare;
        private Button ButtonLoadRightFile;
        private RichTextBox RichTextBoxRightFile;
        private RichTextBox RichTextBoxLeftFile;
        private ToolStripMenuItem ToolStripMenuItemFile;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private ToolStripMenuItem ToolStripMenuItemHelp;
        private ToolStripMenuItem ToolStripMenuItemAbout;
        private Label LabelLeftFile;
        private Label LabelRightFile;
        private Label LabelTitle;
        private ToolStripStatusLabel ToolStripStatusLabelMain;
        private StatusStrip StatusStripMain;
        private ToolStripMenuItem ToolStripMenuItemSaveResults;
        private ToolStripMenuItem ToolStripMenuItemOpenLog;
        private ToolStripMenuItem ToolStripMenuItemOpenLogFolder;
        private ToolStripMenuItem openResultsToolStripMenuItem;
        private ToolStripMenuItem documentationToolStripMenuItem;
        private ToolStripMenuItem openPDFToolStripMenuItem;
        private Label LabelLeftCount;
        private Label LabelRightCount;

        #endregion

        #region Private Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMP3Diffs));
            menuStrip1 = new MenuStrip();
            ToolStripMenuItemFile = new ToolStripMenuItem();
            ToolStripMenuItemSaveResults = new ToolStripMenuItem();
            openResultsToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItemExit = new ToolStripMenuItem();
            ToolStripMenuItemHelp = new ToolStripMenuItem();
            documentationToolStripMenuItem = new ToolStripMenuItem();
            openPDFToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItemOpenLog = new ToolStripMenuItem();
            ToolStripMenuItemOpenLogFolder = new ToolStripMenuItem();
            ToolStripMenuItemAbout = new ToolStripMenuItem();
            toolTip1 = new ToolTip(components);
            ButtonLoadLeftFile = new Button();
            ButtonCompare = new Button();
            ButtonLoadRightFile = new Button();
            RichTextBoxRightFile = new RichTextBox();
            RichTextBoxLeftFile = new RichTextBox();
            LabelLeftFile = new Label();
            LabelRightFile = new Label();
            LabelTitle = new Label();
            ToolStripStatusLabelMain = new ToolStripStatusLabel();
            StatusStripMain = new StatusStrip();
            LabelLeftCount = new Label();
            LabelRightCount = new Label();
            menuStrip1.SuspendLayout();
            StatusStripMain.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] { ToolStripMenuItemFile, ToolStripMenuItemHelp });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(5, 2, 0, 2);
            menuStrip1.Size = new Size(927, 36);
            menuStrip1.TabIndex = 2;
            menuStrip1.Text = "MenuStripMP3Diffs";
            // 
            // ToolStripMenuItemFile
            // 
            ToolStripMenuItemFile.DropDownItems.AddRange(new ToolStripItem[] { ToolStripMenuItemSaveResults, openResultsToolStripMenuItem, ToolStripMenuItemExit });
            ToolStripMenuItemFile.Font = new Font("Segoe UI", 12F);
            ToolStripMenuItemFile.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
            ToolStripMenuItemFile.Size = new Size(56, 32);
            ToolStripMenuItemFile.Text = "File";
            // 
            // ToolStripMenuItemSaveResults
            // 
            ToolStripMenuItemSaveResults.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemSaveResults.Name = "ToolStripMenuItemSaveResults";
            ToolStripMenuItemSaveResults.Size = new Size(211, 32);
            ToolStripMenuItemSaveResults.Text = "Save Results";
            ToolStripMenuItemSaveResults.Click += ToolStripMenuItemSaveResults_Click;
            // 
            // openResultsToolStripMenuItem
            // 
            openResultsToolStripMenuItem.ForeColor = Color.FromArgb(44, 82, 114);
            openResultsToolStripMenuItem.Name = "openResultsToolStripMenuItem";
            openResultsToolStripMenuItem.Size = new Size(211, 32);
            openResultsToolStripMenuItem.Text = "Open Results";
            openResultsToolStripMenuItem.Click += ToolStripMenuItemOpenResults_Click;
            // 
            // ToolStripMenuItemExit
            // 
            ToolStripMenuItemExit.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            ToolStripMenuItemExit.Size = new Size(211, 32);
            ToolStripMenuItemExit.Text = "Exit";
            ToolStripMenuItemExit.Click += ToolStripMenuItemExit_Click;
            // 
            // ToolStripMenuItemHelp
            // 
            ToolStripMenuItemHelp.DropDownItems.AddRange(new ToolStripItem[] { documentationToolStripMenuItem, ToolStripMenuItemOpenLog, ToolStripMenuItemOpenLogFolder, ToolStripMenuItemAbout });
            ToolStripMenuItemHelp.Font = new Font("Segoe UI", 12F);
            ToolStripMenuItemHelp.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            ToolStripMenuItemHelp.Size = new Size(67, 32);
            ToolStripMenuItemHelp.Text = "Help";
            // 
            // documentationToolStripMenuItem
            // 
            documentationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openPDFToolStripMenuItem });
            documentationToolStripMenuItem.ForeColor = Color.FromArgb(44, 82, 114);
            documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            documentationToolStripMenuItem.Size = new Size(245, 32);
            documentationToolStripMenuItem.Text = "Documentation";
            // 
            // openPDFToolStripMenuItem
            // 
            openPDFToolStripMenuItem.ForeColor = Color.FromArgb(44, 82, 114);
            openPDFToolStripMenuItem.Name = "openPDFToolStripMenuItem";
            openPDFToolStripMenuItem.Size = new Size(186, 32);
            openPDFToolStripMenuItem.Text = "Open PDF";
            // 
            // ToolStripMenuItemOpenLog
            // 
            ToolStripMenuItemOpenLog.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemOpenLog.Name = "ToolStripMenuItemOpenLog";
            ToolStripMenuItemOpenLog.Size = new Size(245, 32);
            ToolStripMenuItemOpenLog.Text = "Open Log";
            ToolStripMenuItemOpenLog.Click += ToolStripMenuItemOpenLog_Click;
            // 
            // ToolStripMenuItemOpenLogFolder
            // 
            ToolStripMenuItemOpenLogFolder.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemOpenLogFolder.Name = "ToolStripMenuItemOpenLogFolder";
            ToolStripMenuItemOpenLogFolder.Size = new Size(245, 32);
            ToolStripMenuItemOpenLogFolder.Text = "Open Log Folder";
            ToolStripMenuItemOpenLogFolder.Click += ToolStripMenuItemOpenLogFolder_Click;
            // 
            // ToolStripMenuItemAbout
            // 
            ToolStripMenuItemAbout.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            ToolStripMenuItemAbout.Size = new Size(245, 32);
            ToolStripMenuItemAbout.Text = "About";
            ToolStripMenuItemAbout.Click += ToolStripMenuItemAbout_Click;
            // 
            // ButtonLoadLeftFile
            // 
            ButtonLoadLeftFile.Font = new Font("Microsoft Sans Serif", 10.8F);
            ButtonLoadLeftFile.ForeColor = Color.FromArgb(44, 82, 114);
            ButtonLoadLeftFile.Location = new Point(16, 107);
            ButtonLoadLeftFile.Margin = new Padding(4);
            ButtonLoadLeftFile.Name = "ButtonLoadLeftFile";
            ButtonLoadLeftFile.Size = new Size(180, 43);
            ButtonLoadLeftFile.TabIndex = 3;
            ButtonLoadLeftFile.Text = "Load Left File";
            ButtonLoadLeftFile.UseVisualStyleBackColor = true;
            ButtonLoadLeftFile.Click += ButtonLoadLeftFile_Click;
            // 
            // ButtonCompare
            // 
            ButtonCompare.Font = new Font("Microsoft Sans Serif", 10.8F);
            ButtonCompare.ForeColor = Color.FromArgb(44, 82, 114);
            ButtonCompare.Location = new Point(734, 107);
            ButtonCompare.Margin = new Padding(4);
            ButtonCompare.Name = "ButtonCompare";
            ButtonCompare.Size = new Size(160, 43);
            ButtonCompare.TabIndex = 4;
            ButtonCompare.Text = "Compare";
            ButtonCompare.UseVisualStyleBackColor = true;
            ButtonCompare.Click += ButtonCompare_Click;
            // 
            // ButtonLoadRightFile
            // 
            ButtonLoadRightFile.Font = new Font("Microsoft Sans Serif", 10.8F);
            ButtonLoadRightFile.ForeColor = Color.FromArgb(44, 82, 114);
            ButtonLoadRightFile.Location = new Point(203, 107);
            ButtonLoadRightFile.Name = "ButtonLoadRightFile";
            ButtonLoadRightFile.Size = new Size(180, 43);
            ButtonLoadRightFile.TabIndex = 5;
            ButtonLoadRightFile.Text = "Load Right File";
            ButtonLoadRightFile.UseVisualStyleBackColor = true;
            ButtonLoadRightFile.Click += ButtonLoadRightFile_Click;
            // 
            // RichTextBoxRightFile
            // 
            RichTextBoxRightFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            RichTextBoxRightFile.BackColor = Color.White;
            RichTextBoxRightFile.Font = new Font("Microsoft Sans Serif", 10.2F);
            RichTextBoxRightFile.ForeColor = Color.Black;
            RichTextBoxRightFile.Location = new Point(469, 210);
            RichTextBoxRightFile.Name = "RichTextBoxRightFile";
            RichTextBoxRightFile.ReadOnly = true;
            RichTextBoxRightFile.Size = new Size(425, 471);
            RichTextBoxRightFile.TabIndex = 6;
            RichTextBoxRightFile.Text = "";
            RichTextBoxRightFile.WordWrap = false;
            // 
            // RichTextBoxLeftFile
            // 
            RichTextBoxLeftFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            RichTextBoxLeftFile.BackColor = Color.White;
            RichTextBoxLeftFile.Font = new Font("Microsoft Sans Serif", 10.2F);
            RichTextBoxLeftFile.ForeColor = Color.Black;
            RichTextBoxLeftFile.Location = new Point(12, 210);
            RichTextBoxLeftFile.Name = "RichTextBoxLeftFile";
            RichTextBoxLeftFile.ReadOnly = true;
            RichTextBoxLeftFile.Size = new Size(425, 471);
            RichTextBoxLeftFile.TabIndex = 7;
            RichTextBoxLeftFile.Text = "";
            RichTextBoxLeftFile.WordWrap = false;
            // 
            // LabelLeftFile
            // 
            LabelLeftFile.AutoSize = true;
            LabelLeftFile.Font = new Font("Microsoft Sans Serif", 10.2F);
            LabelLeftFile.ForeColor = Color.FromArgb(44, 82, 114);
            LabelLeftFile.Location = new Point(12, 162);
            LabelLeftFile.Name = "LabelLeftFile";
            LabelLeftFile.Size = new Size(75, 20);
            LabelLeftFile.TabIndex = 10;
            LabelLeftFile.Text = "Left File:";
            // 
            // LabelRightFile
            // 
            LabelRightFile.AutoSize = true;
            LabelRightFile.Font = new Font("Microsoft Sans Serif", 10.2F);
            LabelRightFile.ForeColor = Color.FromArgb(44, 82, 114);
            LabelRightFile.Location = new Point(465, 162);
            LabelRightFile.Name = "LabelRightFile";
            LabelRightFile.Size = new Size(85, 20);
            LabelRightFile.TabIndex = 11;
            LabelRightFile.Text = "Right File:";
            // 
            // LabelTitle
            // 
            LabelTitle.Anchor = AnchorStyles.Top;
            LabelTitle.AutoSize = true;
            LabelTitle.Font = new Font("Comic Sans MS", 18F, FontStyle.Bold);
            LabelTitle.ForeColor = Color.FromArgb(44, 82, 114);
            LabelTitle.Location = new Point(395, 55);
            LabelTitle.Name = "LabelTitle";
            LabelTitle.Size = new Size(153, 41);
            LabelTitle.TabIndex = 12;
            LabelTitle.Text = "MP3Diffs";
            // 
            // ToolStripStatusLabelMain
            // 
            ToolStripStatusLabelMain.Font = new Font("Segoe UI", 10.2F);
            ToolStripStatusLabelMain.ForeColor = Color.FromArgb(44, 82, 114);
            ToolStripStatusLabelMain.Name = "ToolStripStatusLabelMain";
            ToolStripStatusLabelMain.Size = new Size(199, 23);
            ToolStripStatusLabelMain.Text = "ToolStripStatusLabelMain";
            // 
            // StatusStripMain
            // 
            StatusStripMain.ImageScalingSize = new Size(20, 20);
            StatusStripMain.Items.AddRange(new ToolStripItem[] { ToolStripStatusLabelMain });
            StatusStripMain.Location = new Point(0, 693);
            StatusStripMain.Name = "StatusStripMain";
            StatusStripMain.Size = new Size(927, 29);
            StatusStripMain.TabIndex = 9;
            StatusStripMain.Text = "statusStrip1";
            // 
            // LabelLeftCount
            // 
            LabelLeftCount.AutoSize = true;
            LabelLeftCount.Font = new Font("Microsoft Sans Serif", 10.2F);
            LabelLeftCount.ForeColor = Color.FromArgb(44, 82, 114);
            LabelLeftCount.Location = new Point(16, 188);
            LabelLeftCount.Name = "LabelLeftCount";
            LabelLeftCount.Size = new Size(95, 20);
            LabelLeftCount.TabIndex = 13;
            LabelLeftCount.Text = "Line Count:";
            // 
            // LabelRightCount
            // 
            LabelRightCount.AutoSize = true;
            LabelRightCount.Font = new Font("Microsoft Sans Serif", 10.2F);
            LabelRightCount.ForeColor = Color.FromArgb(44, 82, 114);
            LabelRightCount.Location = new Point(469, 188);
            LabelRightCount.Name = "LabelRightCount";
            LabelRightCount.Size = new Size(95, 20);
            LabelRightCount.TabIndex = 14;
            LabelRightCount.Text = "Line Count:";
            // 
            // FormMP3Diffs
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(927, 722);
            Controls.Add(LabelRightCount);
            Controls.Add(LabelLeftCount);
            Controls.Add(LabelTitle);
            Controls.Add(LabelRightFile);
            Controls.Add(LabelLeftFile);
            Controls.Add(ButtonLoadRightFile);
            Controls.Add(ButtonLoadLeftFile);
            Controls.Add(ButtonCompare);
            Controls.Add(StatusStripMain);
            Controls.Add(menuStrip1);
            Controls.Add(RichTextBoxRightFile);
            Controls.Add(RichTextBoxLeftFile);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Margin = new Padding(3, 2, 3, 2);
            Name = "FormMP3Diffs";
            Text = "MP3Diffs";
            Load += FormMP3Diffs_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            StatusStripMain.ResumeLayout(false);
            StatusStripMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

#endregion
