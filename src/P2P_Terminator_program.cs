/*
 * Shows peer-to-peer applications in a grid and lets the user stop the ticked ones.
 * InitializeComponent lays out three top strips, a footer and the grid. On Load the grid gets a
 * checkbox column and four text columns, then LoadP2PApplications fills it. It asks m_P2POESISCall
 * for the applications and an exception list, and skips any name found on that list. The stop
 * button collects the ticked rows, passes their names to TerminateP2PApplications and writes each
 * returned status back to the matching row; the branding labels open the string held in their Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections; 
using System.Diagnostics;
using Microsoft.Win32;

namespace P2P_Terminator
{

    public class P2PTerminator : System.Windows.Forms.Form
	{
        System.ComponentModel.IContainer components;

        #region Initialize Controls
        private System.Windows.Forms.ToolStrip footer;

        private System.Windows.Forms.ToolStripLabel facebookLabel;
        private System.Windows.Forms.ToolStripSeparator footerSeparator1;
        private System.Windows.Forms.ToolStripLabel twitterLabel;
        private System.Windows.Forms.ToolStripSeparator footerSeparator2;
        private System.Windows.Forms.ToolStripLabel blogLabel;
        private System.Windows.Forms.ToolStripSeparator footerSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripLabel trialLabel;
        private System.Windows.Forms.ToolStripSeparator toolbarSeparator1;
        private System.Windows.Forms.ToolStripLabel feedbackLabel;
        private System.Windows.Forms.ToolStripLabel draletiaLabel;
        private System.Windows.Forms.ToolStripSeparator toolbarSeparator2;
        private System.Windows.Forms.ToolStrip headerStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;

        private System.Windows.Forms.DataGridView dataGridView1;

        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        /// <summary>
        /// Created in Form1_OnLoad rather than the constructor, so it stays null until the Load
        /// event fires; the load, search and stop handlers all rely on it.
        /// </summary>
        private P2POESISCalls m_P2POESISCall;
        #endregion
        private System.Windows.Forms.ToolStripLabel maasterLabel;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// The designer container is released only when disposing is true, while the base call runs
        /// on both paths so the form's handle and child controls are freed as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Generated Windows Designer code
        /// <summary>
        /// Controls are added with the fill-docked grid first and the footer last. WinForms docks
        /// controls in reverse of that order, so the footer takes the bottom edge and the three
        /// strips stack at the top (toolbar, then header, then button strip) before the grid fills
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.footer = new System.Windows.Forms.ToolStrip();
            this.facebookLabel = new System.Windows.Forms.ToolStripLabel();
            this.footerSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.twitterLabel = new System.Windows.Forms.ToolStripLabel();
            this.footerSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.blogLabel = new System.Windows.Forms.ToolStripLabel();
            this.footerSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.maasterLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.trialLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolbarSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.feedbackLabel = new System.Windows.Forms.ToolStripLabel();
            this.draletiaLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolbarSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.headerStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.footer.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.headerStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // footer
            // 
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.footer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.footer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.facebookLabel,
            this.footerSeparator1,
            this.twitterLabel,
            this.footerSeparator2,
            this.blogLabel,
            this.footerSeparator3,
            this.toolStripLabel3,
            this.maasterLabel,
            this.toolStripSeparator1});
            this.footer.Location = new System.Drawing.Point(0, 717);
            this.footer.Name = "footer";
            this.footer.Padding = new System.Windows.Forms.Padding(0);
            this.footer.Size = new System.Drawing.Size(1053, 46);
            this.footer.TabIndex = 16;
            this.footer.Text = "footer";
            // 
            // facebookLabel
            // 
            this.facebookLabel.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.facebookLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.facebookLabel.Image = global::P2P_Terminator.Properties.Resources.f_facebookIcon;
            this.facebookLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.facebookLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.facebookLabel.IsLink = true;
            this.facebookLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.facebookLabel.LinkColor = System.Drawing.Color.Black;
            this.facebookLabel.Margin = new System.Windows.Forms.Padding(0);
            this.facebookLabel.Name = "facebookLabel";
            this.facebookLabel.Padding = new System.Windows.Forms.Padding(0, 7, 7, 7);
            this.facebookLabel.Size = new System.Drawing.Size(122, 46);
            this.facebookLabel.Tag = "http://links.vendor.example/p2p_terminator-FaceBook ";
            this.facebookLabel.Text = "become a fan";
            this.facebookLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.facebookLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // footerSeparator1
            // 
            this.footerSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.footerSeparator1.BackColor = System.Drawing.Color.Black;
            this.footerSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.footerSeparator1.Name = "footerSeparator1";
            this.footerSeparator1.Size = new System.Drawing.Size(6, 46);
            // 
            // twitterLabel
            // 
            this.twitterLabel.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.twitterLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.twitterLabel.Image = global::P2P_Terminator.Properties.Resources.f_twitterIcon;
            this.twitterLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.twitterLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.twitterLabel.IsLink = true;
            this.twitterLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.twitterLabel.LinkColor = System.Drawing.Color.Black;
            this.twitterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.twitterLabel.Name = "twitterLabel";
            this.twitterLabel.Padding = new System.Windows.Forms.Padding(0, 7, 7, 7);
            this.twitterLabel.Size = new System.Drawing.Size(96, 46);
            this.twitterLabel.Tag = "http://links.vendor.example/p2p_terminator-Twitter ";
            this.twitterLabel.Text = "follow us";
            this.twitterLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.twitterLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // footerSeparator2
            // 
            this.footerSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.footerSeparator2.Name = "footerSeparator2";
            this.footerSeparator2.Size = new System.Drawing.Size(6, 46);
            // 
            // blogLabel
            // 
            this.blogLabel.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.blogLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.blogLabel.Image = global::P2P_Terminator.Properties.Resources.f_blogIcon;
            this.blogLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.blogLabel.IsLink = true;
            this.blogLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.blogLabel.LinkColor = System.Drawing.Color.Black;
            this.blogLabel.Margin = new System.Windows.Forms.Padding(0);
            this.blogLabel.Name = "blogLabel";
            this.blogLabel.Padding = new System.Windows.Forms.Padding(0, 7, 7, 7);
            this.blogLabel.Size = new System.Drawing.Size(122, 46);
            this.blogLabel.Tag = "http://links.vendor.example/p2p_terminator-DraleTiaBlog ";
            this.blogLabel.Text = "read our blog";
            this.blogLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.blogLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // footerSeparator3
            // 
            this.footerSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.footerSeparator3.Name = "footerSeparator3";
            this.footerSeparator3.Size = new System.Drawing.Size(6, 46);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.toolStripLabel3.Size = new System.Drawing.Size(351, 46);
            this.toolStripLabel3.Text = "©   Northwind Labs. All rights reserved.";
            // 
            // maasterLabel
            // 
            this.maasterLabel.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.maasterLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.maasterLabel.Image = global::P2P_Terminator.Properties.Resources.f_MaaSChatIcon;
            this.maasterLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.maasterLabel.IsLink = true;
            this.maasterLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.maasterLabel.LinkColor = System.Drawing.Color.Black;
            this.maasterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maasterLabel.Name = "maasterLabel";
            this.maasterLabel.Padding = new System.Windows.Forms.Padding(0, 7, 7, 7);
            this.maasterLabel.Size = new System.Drawing.Size(114, 46);
            this.maasterLabel.Tag = "http://links.vendor.example/p2p_terminator-MaaStersCenter";
            this.maasterLabel.Text = "become a MaaSter";
            this.maasterLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.maasterLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.toolbar.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trialLabel,
            this.toolbarSeparator1,
            this.feedbackLabel,
            this.draletiaLabel,
            this.toolbarSeparator2});
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(0);
            this.toolbar.Size = new System.Drawing.Size(1053, 36);
            this.toolbar.TabIndex = 18;
            this.toolbar.Text = "toolbar";
            // 
            // trialLabel
            // 
            this.trialLabel.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.trialLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.trialLabel.Image = global::P2P_Terminator.Properties.Resources.tb_trialIcon;
            this.trialLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.trialLabel.IsLink = true;
            this.trialLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.trialLabel.LinkColor = System.Drawing.Color.White;
            this.trialLabel.Margin = new System.Windows.Forms.Padding(0);
            this.trialLabel.Name = "trialLabel";
            this.trialLabel.Padding = new System.Windows.Forms.Padding(0, 2, 10, 2);
            this.trialLabel.Size = new System.Drawing.Size(127, 36);
            this.trialLabel.Tag = "http://links.vendor.example/p2p_terminator-TryDraleTia ";
            this.trialLabel.Text = "Get DraleTia";
            this.trialLabel.VisitedLinkColor = System.Drawing.Color.MidnightBlue;
            this.trialLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // toolbarSeparator1
            // 
            this.toolbarSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolbarSeparator1.Name = "toolbarSeparator1";
            this.toolbarSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // feedbackLabel
            // 
            this.feedbackLabel.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.feedbackLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.feedbackLabel.Image = global::P2P_Terminator.Properties.Resources.tb_feedbackIcon;
            this.feedbackLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.feedbackLabel.IsLink = true;
            this.feedbackLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.feedbackLabel.LinkColor = System.Drawing.Color.White;
            this.feedbackLabel.Margin = new System.Windows.Forms.Padding(0);
            this.feedbackLabel.Name = "feedbackLabel";
            this.feedbackLabel.Padding = new System.Windows.Forms.Padding(0, 2, 10, 2);
            this.feedbackLabel.Size = new System.Drawing.Size(149, 36);
            this.feedbackLabel.Tag = "mailto:feedback@vendor.example?subject=P2P Terminator Feedback";
            this.feedbackLabel.Text = "give us feedback";
            this.feedbackLabel.VisitedLinkColor = System.Drawing.Color.MidnightBlue;
            this.feedbackLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // draletiaLabel
            // 
            this.draletiaLabel.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.draletiaLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.draletiaLabel.IsLink = true;
            this.draletiaLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.draletiaLabel.LinkColor = System.Drawing.Color.White;
            this.draletiaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.draletiaLabel.Name = "draletiaLabel";
            this.draletiaLabel.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.draletiaLabel.Size = new System.Drawing.Size(161, 36);
            this.draletiaLabel.Tag = "http://links.vendor.example/p2p_terminator-DraleTiawebsite";
            this.draletiaLabel.Text = "www.vendor.example";
            this.draletiaLabel.VisitedLinkColor = System.Drawing.Color.MidnightBlue;
            this.draletiaLabel.Click += new System.EventHandler(this.brandingLinkLabel_Click);
            // 
            // toolbarSeparator2
            // 
            this.toolbarSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolbarSeparator2.Name = "toolbarSeparator2";
            this.toolbarSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // headerStrip
            // 
            this.headerStrip.BackgroundImage = global::P2P_Terminator.Properties.Resources.pageBG;
            this.headerStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripLabel4});
            this.headerStrip.Location = new System.Drawing.Point(0, 36);
            this.headerStrip.Name = "headerStrip";
            this.headerStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.headerStrip.Size = new System.Drawing.Size(1053, 75);
            this.headerStrip.TabIndex = 19;
            this.headerStrip.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 75);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackgroundImage = global::P2P_Terminator.Properties.Resources.pageBG;
            this.toolStripLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel2.Image = global::P2P_Terminator.Properties.Resources.p2p_logo;
            this.toolStripLabel2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripLabel2.Size = new System.Drawing.Size(492, 72);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripLabel4.BackgroundImage = global::P2P_Terminator.Properties.Resources.pageBG;
            this.toolStripLabel4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel4.Image = global::P2P_Terminator.Properties.Resources.DraleTia_tile_p2p;
            this.toolStripLabel4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(40, 72);
            this.toolStripLabel4.Text = "toolStripLabel4";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(1);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 111);
            this.toolStrip1.MinimumSize = new System.Drawing.Size(1053, 53);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(1053, 53);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::P2P_Terminator.Properties.Resources.Tail;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Padding = new System.Windows.Forms.Padding(10);
            this.toolStripButton1.Size = new System.Drawing.Size(63, 50);
            this.toolStripButton1.Text = "Find Peer2Peer Applications";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::P2P_Terminator.Properties.Resources.stop;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(43, 50);
            this.toolStripButton2.Text = "Terminate Selected";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // dataGridView1
            // 

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.Location = new System.Drawing.Point(0, 164);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.Size = new System.Drawing.Size(1053, 553);
            this.dataGridView1.TabIndex = 21;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 46);
            // 
            // Form1
            // 



            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 763);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.headerStrip);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.footer);
           
            this.Icon = global::P2P_Terminator.Properties.Resources.DraleTiaScanIcon;
            this.Name = "P2PTerminator";
            this.Text = "DraleTia Peer2Peer Terminator";
           
            this.Load += new System.EventHandler(this.Form1_OnLoad);
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.headerStrip.ResumeLayout(false);
            this.headerStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        // GUI Starts HERE
        #region Constructor
        public P2PTerminator()
		{
            // Only the controls are built here; the grid's columns and data are added later in
            // Form1_OnLoad.
            InitializeComponent();
		}
        #endregion
        #region Form Events
        // Once form has loaded need to visually load P2P applications
        private void Form1_OnLoad(object sender, System.EventArgs e)
        {
            //Content of each column defined in parantheses
            DataGridViewCheckBoxColumn checkboxColumn = new DataGridViewCheckBoxColumn();
            checkboxColumn.HeaderText = " ";
            // A ticked box stores "0" and an unticked one "1" (Mono stores a bool instead). The kill
            // handler reads the tick from the cell's FormattedValue, which is true for a tick on both.
            checkboxColumn.FalseValue = "1";
            checkboxColumn.TrueValue = "0";
            // Inserted at index 0 so the checkbox is always column 0, where the kill handler reads
            // it by position.
            dataGridView1.Columns.Insert(0, checkboxColumn);

            // These column names are the keys LoadP2PApplications and the stop handler use to
            // reach cells, so renaming one here breaks those lookups.
            dataGridView1.Columns.Add("applicationVendor", "Application Vendor");
            dataGridView1.Columns.Add("applicationName", "Application Name");
            dataGridView1.Columns.Add("status", "Status");
            dataGridView1.Columns.Add("supportedNetworks", "Supported Networks");

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;

            dataGridView1.Columns[0].Width = 60;
            //Modify the headers
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.BackColor = Color.Gray;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.Font = new Font("Verdana", 10, FontStyle.Bold);
            // This replaces the header style assigned in InitializeComponent, so the designer's
            // header colours and font no longer apply.
            dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            // Create our call that is responsible for information exchange between program and OESIS              
            m_P2POESISCall = new P2POESISCalls();

            // Load Applications into DataGridView for display to end user
            LoadP2PApplications();

        }
        #endregion  
       #region Empty Vestigial Method
        private void toolStripLabel5_Click(object sender, EventArgs e)
		{
		}
        #endregion
        #region Empty Vestigial Method

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Empty Vestigial DataGridView Control Event

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region Toolstrip Button 1 Click Event (Search for P2P apps)
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Each search rebuilds the grid from scratch, so ticks and statuses written by the
            // stop handler are replaced by fresh data.
            LoadP2PApplications();
        }

        /// <summary>
        /// Fetches both lists, clears the grid and adds one row per application whose name is not
        /// in the exceptions. For example, three returned applications with one name on the
        /// exception list give two rows.
        /// </summary>
        private void LoadP2PApplications()
        {
            // Set cursor as an hour glass.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Get all P2P applications
            System.Collections.Generic.List<AppInformation> appList = m_P2POESISCall.GetAllP2PApplications();
            // ArrayList.Contains compares with Equals, so a string entry hides an application only
            // when it matches the name exactly, including case.
            ArrayList exceptionsList = m_P2POESISCall.GetExceptionList();

            // Load P2P application into the data grid view
            // Populate the data grid display
            dataGridView1.Rows.Clear();
            foreach (AppInformation appInfo in appList)
            {
                if (!exceptionsList.Contains(appInfo.m_strAppName))
                {
                    int rowIndex = dataGridView1.Rows.Add();
                    DataGridViewRow row = dataGridView1.Rows[rowIndex];
                    row.Cells["applicationVendor"].Value = appInfo.m_strAppVendor;
                    row.Cells["applicationName"].Value = appInfo.m_strAppName;
                    row.Cells["status"].Value = appInfo.m_status;
                    // A row already reported as Stopped gets a read-only checkbox, so it cannot be
                    // ticked for stopping again.
                    if (appInfo.m_status.Equals("Stopped"))
                    {
                        row.Cells[0].ReadOnly = true;
                    }
                    row.Cells["supportedNetworks"].Value = appInfo.m_strSupportedNetworks;
                }
            }
            dataGridView1.Show();
            // Set cursor as default arrow.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #region Toolstrip Button 2 Click Event (Kill applications)
        /// <summary>
        /// The two parallel arrays are sized to the row count, so they cannot overflow. appCounts
        /// is both the next free slot and, after the loop, the number of ticked rows.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Kill the selected P2P apps
            int[] rowIndexArray = new int[dataGridView1.Rows.Count];
            string[] appNames = new string[dataGridView1.Rows.Count];
            int appCounts = 0;
            
            // Commit a pending tick: a ToolStrip button takes no focus, so the cell's edit is still open.
            dataGridView1.EndEdit();
            // Get list of all apps that are to be stopped, by checking if the checkbox is checked 
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell cs = row.Cells[0] as DataGridViewCheckBoxCell;
                
                dataGridView1.Rows[0].Cells["applicationVendor"].Selected = true;
                
                if (true.Equals(cs.FormattedValue))
                {
                        // Names, not paths, are passed for termination.
                        appNames[appCounts] = row.Cells["applicationName"].Value.ToString();
                            rowIndexArray[appCounts++] = row.Index;
                }

            }

            // When nothing is ticked, the terminate call is never made and the grid is left
            // unchanged.
            if (appCounts > 0)
            {
                string[] status = m_P2POESISCall.TerminateP2PApplications(appNames);
                for (int i = 0; i < appCounts; i++)
                // All applications have been stopped update the status in grid and uncheck stopped apps
                {
                    // This assumes status[i] answers the i-th entry of appNames, in the
                    // same order.
                    dataGridView1.Rows[rowIndexArray[i]].Cells["status"].Value = status[i];

                    DataGridViewCheckBoxCell cs = dataGridView1.Rows[rowIndexArray[i]].Cells[0] as DataGridViewCheckBoxCell;
                    // Resetting the cell to FalseValue clears the tick, so a later click does not
                    // resend the name. The next step locks the cell, matching rows that were
                    // loaded as Stopped.
                    cs.Value = cs.FalseValue;

                    dataGridView1.Rows[rowIndexArray[i]].Cells[0].ReadOnly = true;
                }
                
            }
           
        }
        #endregion

        #region Open HTML for selected "linkLabel"
        //Open the link stored in the label's tag
        private void brandingLinkLabel_Click(object sender, EventArgs e)
        {
            // The cast holds because every item wired to this handler in InitializeComponent is a
            // ToolStripLabel.
            ToolStripLabel label = (ToolStripLabel)sender;
            if (label.Tag != null)
            {
                // Process.Start hands the Tag string to the shell, so an http link opens in the
                // default browser and the mailto link in the default mail client.
                Process.Start(label.Tag.ToString());
                // The label is marked visited only if Start returns without throwing, which
                // switches it to its VisitedLinkColor.
                label.LinkVisited = true;
            }
        }
        #endregion

    }
    #region P2P Application Data Structure Class
    // Data structure to hold P2P application information
    public class AppInformation
    {
        public string m_strAppVendor;
        public string m_strAppName;
        /// <summary>
        /// LoadP2PApplications compares this with the exact text Stopped; any other value leaves
        /// the row's checkbox editable.
        /// </summary>
        public string m_status;
        public string m_strVersion;
        public string m_strSupportedNetworks;
      
        /// <summary>
        /// The parameter order differs from the field order: version is third and status last, so
        /// callers must pass the status as the fifth argument.
        /// </summary>
        public AppInformation(string vendor, string name, string version, string supportedNetworks, string status)
        {
            m_strAppVendor = vendor;
            m_strAppName = name;
            m_strVersion = version;
            m_strSupportedNetworks = supportedNetworks;
            m_status = status;
        }
    }
    #endregion
}
