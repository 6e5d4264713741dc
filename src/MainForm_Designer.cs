/*
 * Designer half of MainForm: it declares the menu, toolbar, status strip and image panel, and
 * builds them in InitializeComponent, which the constructor must call before it touches imagePanel
 * or m_PreserveAspect. It wires menu items and toolbar buttons to the form's handlers, so b_Stop
 * and m_Stop share one handler and b_Loop reaches ViewMenuLoop as m_Loop does.
 */
using System.Windows.Forms;

namespace SimpleImageViewer
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These fields stay null until InitializeComponent assigns them.
        /// </summary>
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem m_FileOpen;
        private ToolStripMenuItem m_FileClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem m_FileExit;
        private StatusStrip statusStrip;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private ImagePanel imagePanel;
        private ToolStripMenuItem viewToolStripMenuItem;
        /// <summary>
        /// AdjustMenus enables m_Loop with b_Loop and m_Stop with b_Stop.
        /// </summary>
        private ToolStripMenuItem m_Loop;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem m_PreserveAspect;
        private ToolStripMenuItem m_SetLoopInterval;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem m_About;

        private ToolStrip toolStrip;
        private ToolStripButton b_Open;
        private ToolStripButton b_Loop;
        private ToolStripButton b_Stop;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Child components are released only on an explicit Dispose, not when disposing is
            // false.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private ToolStripMenuItem m_Stop;

        #region Windows Form Designer generated code
        /// <summary>
        /// imagePanel.PreserveAspectRatio is set false here, but the constructor then copies
        /// m_PreserveAspect.Checked, which is set true here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_FileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Loop = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PreserveAspect = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SetLoopInterval = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_About = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.b_Open = new System.Windows.Forms.ToolStripButton();
            this.b_Loop = new System.Windows.Forms.ToolStripButton();
            this.b_Stop = new System.Windows.Forms.ToolStripButton();
            this.m_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.imagePanel = new SimpleImageViewer.ImagePanel();
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(566, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FileOpen,
            this.m_FileClose,
            this.toolStripSeparator1,
            this.m_FileExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // m_FileOpen
            // 
            this.m_FileOpen.Name = "m_FileOpen";
            this.m_FileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.m_FileOpen.Size = new System.Drawing.Size(195, 22);
            this.m_FileOpen.Text = "&Open File(s)...";
            this.m_FileOpen.Click += new System.EventHandler(this.FileMenuOpenFiles);
            // 
            // m_FileClose
            // 
            this.m_FileClose.Name = "m_FileClose";
            this.m_FileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.m_FileClose.Size = new System.Drawing.Size(195, 22);
            this.m_FileClose.Text = "&Close";
            this.m_FileClose.Click += new System.EventHandler(this.FileMenuClose);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // m_FileExit
            // 
            this.m_FileExit.Name = "m_FileExit";
            this.m_FileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.m_FileExit.Size = new System.Drawing.Size(195, 22);
            this.m_FileExit.Text = "E&xit";
            this.m_FileExit.Click += new System.EventHandler(this.FileMenuExit);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Loop,
            this.m_Stop});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // m_Loop
            // 
            this.m_Loop.Name = "m_Loop";
            this.m_Loop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.m_Loop.Size = new System.Drawing.Size(145, 22);
            this.m_Loop.Text = "&Loop";
            this.m_Loop.Click += new System.EventHandler(this.ViewMenuLoop);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_PreserveAspect,
            this.m_SetLoopInterval});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // m_PreserveAspect
            // 
            this.m_PreserveAspect.Checked = true;
            this.m_PreserveAspect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_PreserveAspect.Name = "m_PreserveAspect";
            this.m_PreserveAspect.Size = new System.Drawing.Size(192, 22);
            this.m_PreserveAspect.Text = "Preserve &Aspect Ratio";
            this.m_PreserveAspect.Click += new System.EventHandler(this.OptionsMenuPreserveAspect);
            // 
            // m_SetLoopInterval
            // 
            this.m_SetLoopInterval.Name = "m_SetLoopInterval";
            this.m_SetLoopInterval.Size = new System.Drawing.Size(192, 22);
            this.m_SetLoopInterval.Text = "Set Loop Interval...";
            this.m_SetLoopInterval.Click += new System.EventHandler(this.OptionsMenuSetLoopInterval);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_About});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // m_About
            // 
            this.m_About.Name = "m_About";
            this.m_About.Size = new System.Drawing.Size(114, 22);
            this.m_About.Text = "&About";
            this.m_About.Click += new System.EventHandler(this.ShowAbout);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 523);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(566, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_Open,
            this.b_Loop,
            this.b_Stop});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(566, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "Tool Strip";
            // 
            // b_Open
            // 
            this.b_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b_Open.Image = ((System.Drawing.Image)(resources.GetObject("b_Open.Image")));
            this.b_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_Open.Name = "b_Open";
            this.b_Open.Size = new System.Drawing.Size(23, 22);
            this.b_Open.Text = "Open Button";
            this.b_Open.Click += new System.EventHandler(this.b_Open_Click);
            // 
            // b_Loop
            // 
            this.b_Loop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b_Loop.Image = ((System.Drawing.Image)(resources.GetObject("b_Loop.Image")));
            this.b_Loop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_Loop.Name = "b_Loop";
            this.b_Loop.Size = new System.Drawing.Size(23, 22);
            this.b_Loop.Text = "Start Loop (CTRL-L)";
            this.b_Loop.Click += new System.EventHandler(this.b_LoopFiles_Click);
            // 
            // b_Stop
            // 
            this.b_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b_Stop.Image = ((System.Drawing.Image)(resources.GetObject("b_Stop.Image")));
            this.b_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_Stop.Name = "b_Stop";
            this.b_Stop.Size = new System.Drawing.Size(23, 22);
            this.b_Stop.Text = "Stop Looping (CTRL-S)";
            this.b_Stop.Click += new System.EventHandler(this.b_Stop_Click);
            // 
            // m_Stop
            // 
            this.m_Stop.Name = "m_Stop";
            this.m_Stop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.m_Stop.Size = new System.Drawing.Size(145, 22);
            this.m_Stop.Text = "&Stop";
            this.m_Stop.Click += new System.EventHandler(this.b_Stop_Click);
            // 
            // imagePanel
            // 
            this.imagePanel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.imagePanel.CausesValidation = false;
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePanel.Image = null;
            this.imagePanel.Location = new System.Drawing.Point(0, 24);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.PreserveAspectRatio = false;
            this.imagePanel.Size = new System.Drawing.Size(566, 499);
            this.imagePanel.TabIndex = 2;
            this.imagePanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 545);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Simple Image Viewer";
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
