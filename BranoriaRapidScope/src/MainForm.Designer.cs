namespace Branoria.RapidScope
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cursorY1 = new Branoria.UiComponents.Pointer();
            this.cursorY2 = new Branoria.UiComponents.Pointer();
            this.pointer1 = new Branoria.UiComponents.Pointer();
            this.pointer2 = new Branoria.UiComponents.Pointer();
            this.pointer3 = new Branoria.UiComponents.Pointer();
            this.pointer4 = new Branoria.UiComponents.Pointer();
            this.cursorX1 = new Branoria.UiComponents.Pointer();
            this.cursorX2 = new Branoria.UiComponents.Pointer();
            this.toolbarMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csvFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStrip = new System.Windows.Forms.ToolStrip();
            this.statusToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.openSettingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarMenuStrip.SuspendLayout();
            this.statusBarToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cursorY1
            // 
            this.cursorY1.Color = System.Drawing.Color.Black;
            this.cursorY1.Distance = -15;
            this.cursorY1.Size = 20;
            this.cursorY1.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.cursorY1.Text = "1";
            this.cursorY1.TextColor = System.Drawing.Color.White;
            this.cursorY1.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorY1.Value = 0D;
            this.cursorY1.Visible = false;
            this.cursorY1.ZOrder = 0;
            // 
            // cursorY2
            // 
            this.cursorY2.Color = System.Drawing.Color.Black;
            this.cursorY2.Distance = -15;
            this.cursorY2.Size = 20;
            this.cursorY2.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.cursorY2.Text = "2";
            this.cursorY2.TextColor = System.Drawing.Color.White;
            this.cursorY2.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorY2.Value = 0D;
            this.cursorY2.Visible = false;
            this.cursorY2.ZOrder = 0;
            // 
            // pointer1
            // 
            this.pointer1.Color = System.Drawing.Color.Red;
            this.pointer1.Distance = -15;
            this.pointer1.Size = 20;
            this.pointer1.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.pointer1.Text = "0";
            this.pointer1.TextColor = System.Drawing.Color.White;
            this.pointer1.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer1.Value = 0D;
            this.pointer1.Visible = true;
            this.pointer1.ZOrder = 0;
            // 
            // pointer2
            // 
            this.pointer2.Color = System.Drawing.Color.Green;
            this.pointer2.Distance = -15;
            this.pointer2.Size = 20;
            this.pointer2.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.pointer2.Text = "1";
            this.pointer2.TextColor = System.Drawing.Color.White;
            this.pointer2.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer2.Value = 0D;
            this.pointer2.Visible = true;
            this.pointer2.ZOrder = 0;
            // 
            // pointer3
            // 
            this.pointer3.Color = System.Drawing.Color.Blue;
            this.pointer3.Distance = -15;
            this.pointer3.Size = 20;
            this.pointer3.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.pointer3.Text = "2";
            this.pointer3.TextColor = System.Drawing.Color.White;
            this.pointer3.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer3.Value = 0D;
            this.pointer3.Visible = true;
            this.pointer3.ZOrder = 0;
            // 
            // pointer4
            // 
            this.pointer4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.pointer4.Distance = -15;
            this.pointer4.Size = 20;
            this.pointer4.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.pointer4.Text = "3";
            this.pointer4.TextColor = System.Drawing.Color.White;
            this.pointer4.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer4.Value = 0D;
            this.pointer4.Visible = true;
            this.pointer4.ZOrder = 0;
            // 
            // cursorX1
            // 
            this.cursorX1.Color = System.Drawing.Color.Black;
            this.cursorX1.Distance = -15;
            this.cursorX1.Size = 20;
            this.cursorX1.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.cursorX1.Text = "1";
            this.cursorX1.TextColor = System.Drawing.Color.White;
            this.cursorX1.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorX1.Value = 10D;
            this.cursorX1.Visible = false;
            this.cursorX1.ZOrder = 0;
            // 
            // cursorX2
            // 
            this.cursorX2.Color = System.Drawing.Color.Black;
            this.cursorX2.Distance = -15;
            this.cursorX2.Size = 20;
            this.cursorX2.Style = Branoria.UiComponents.PointerStyle.Arrow;
            this.cursorX2.Text = "2";
            this.cursorX2.TextColor = System.Drawing.Color.White;
            this.cursorX2.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorX2.Value = 15D;
            this.cursorX2.Visible = false;
            this.cursorX2.ZOrder = 0;
            // 
            // toolbarMenuStrip
            // 
            this.toolbarMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.toolbarMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.toolbarMenuStrip.Name = "toolbarMenuStrip";
            this.toolbarMenuStrip.Size = new System.Drawing.Size(984, 24);
            this.toolbarMenuStrip.TabIndex = 5;
            this.toolbarMenuStrip.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.mapfileToolStripMenuItem,
            this.exitEToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // mapfileToolStripMenuItem
            // 
            this.mapfileToolStripMenuItem.Name = "mapfileToolStripMenuItem";
            this.mapfileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.mapfileToolStripMenuItem.Text = "Mapfile";
            this.mapfileToolStripMenuItem.Click += new System.EventHandler(this.mapfileToolStripMenuItem_Click);
            // 
            // exitEToolStripMenuItem
            // 
            this.exitEToolStripMenuItem.Name = "exitEToolStripMenuItem";
            this.exitEToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitEToolStripMenuItem.Text = "Exit(&E)";
            this.exitEToolStripMenuItem.Click += new System.EventHandler(this.exitEToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.openSettingFolderToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.toolToolStripMenuItem.Text = "Tool(&T)";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.screenshotToolStripMenuItem,
            this.csvFileToolStripMenuItem});
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // screenshotToolStripMenuItem
            // 
            this.screenshotToolStripMenuItem.Name = "screenshotToolStripMenuItem";
            this.screenshotToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.screenshotToolStripMenuItem.Text = "Screenshot";
            this.screenshotToolStripMenuItem.Click += new System.EventHandler(this.screenshotToolStripMenuItem_Click);
            // 
            // csvFileToolStripMenuItem
            // 
            this.csvFileToolStripMenuItem.Name = "csvFileToolStripMenuItem";
            this.csvFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.csvFileToolStripMenuItem.Text = "CSV File";
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.aboutAToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.helpHToolStripMenuItem.Text = "Help(&H)";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // aboutAToolStripMenuItem
            // 
            this.aboutAToolStripMenuItem.Name = "aboutAToolStripMenuItem";
            this.aboutAToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutAToolStripMenuItem.Text = "About(&A)";
            this.aboutAToolStripMenuItem.Click += new System.EventHandler(this.aboutAToolStripMenuItem_Click_1);
            // 
            // statusBarToolStrip
            // 
            this.statusBarToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripLabel});
            this.statusBarToolStrip.Location = new System.Drawing.Point(0, 593);
            this.statusBarToolStrip.Name = "statusBarToolStrip";
            this.statusBarToolStrip.Size = new System.Drawing.Size(984, 25);
            this.statusBarToolStrip.TabIndex = 6;
            // 
            // statusToolStripLabel
            // 
            this.statusToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusToolStripLabel.Name = "statusToolStripLabel";
            this.statusToolStripLabel.Size = new System.Drawing.Size(51, 22);
            this.statusToolStripLabel.Text = "Stopped";
            this.statusToolStripLabel.Click += new System.EventHandler(this.statusToolStripLabel_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Size = new System.Drawing.Size(984, 569);
            this.splitContainer.SplitterDistance = 255;
            this.splitContainer.TabIndex = 7;
            // 
            // openSettingFolderToolStripMenuItem
            // 
            this.openSettingFolderToolStripMenuItem.Name = "openSettingFolderToolStripMenuItem";
            this.openSettingFolderToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.openSettingFolderToolStripMenuItem.Text = "Open Setting Folder";
            this.openSettingFolderToolStripMenuItem.Click += new System.EventHandler(this.openSettingFolderToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 618);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolbarMenuStrip);
            this.Controls.Add(this.statusBarToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.toolbarMenuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RapidScope";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.Mainform_Resize);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.toolbarMenuStrip.ResumeLayout(false);
            this.toolbarMenuStrip.PerformLayout();
            this.statusBarToolStrip.ResumeLayout(false);
            this.statusBarToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UiComponents.Pointer pointer1;
        private UiComponents.Pointer pointer2;
        private UiComponents.Pointer pointer3;
        private UiComponents.Pointer pointer4;
        private MenuStrip toolbarMenuStrip;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exitEToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem aboutAToolStripMenuItem;
        private ToolStrip statusBarToolStrip;
        private ToolStripLabel statusToolStripLabel;
        private ToolStripMenuItem mapfileToolStripMenuItem;
        private UiComponents.Pointer cursorX1;
        private UiComponents.Pointer cursorX2;
        private UiComponents.Pointer cursorY1;
        private UiComponents.Pointer cursorY2;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem screenshotToolStripMenuItem;
        private ToolStripMenuItem csvFileToolStripMenuItem;
        private SplitContainer splitContainer;
        private ToolStripMenuItem openSettingFolderToolStripMenuItem;
    }
}
