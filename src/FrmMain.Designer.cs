namespace ZalteTro
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.ts_barmain = new CCWin.SkinControl.SkinToolStrip();
            this.toolstn_closeall = new System.Windows.Forms.ToolStripButton();
            this.toolstn_openall = new System.Windows.Forms.ToolStripButton();
            this.toolstn_closecatalog = new System.Windows.Forms.ToolStripButton();
            this.toolstn_opencatalog = new System.Windows.Forms.ToolStripButton();
            this.toolstn_help_intro = new System.Windows.Forms.ToolStripButton();
            this.toolstn_locking = new System.Windows.Forms.ToolStripButton();
            this.tsbt_iafflatus = new System.Windows.Forms.ToolStripButton();
            this.tsbt_iplan = new System.Windows.Forms.ToolStripButton();
            this.tsbt_imaterial = new System.Windows.Forms.ToolStripButton();
            this.tsbt_iresource = new System.Windows.Forms.ToolStripButton();
            this.tsbt_itools = new System.Windows.Forms.ToolStripButton();
            this.tlsnt_menus = new System.Windows.Forms.ToolStripButton();
            this.pnl_main_box = new System.Windows.Forms.Panel();
            this.st_system = new CCWin.SkinControl.SkinToolStrip();
            this.tsbn_system = new System.Windows.Forms.ToolStripButton();
            this.notify_andtowrite = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctms_closing = new CCWin.SkinControl.SkinContextMenuStrip();
            this.tsmit_close_show = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmit_close_quit = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_barmain.SuspendLayout();
            this.st_system.SuspendLayout();
            this.ctms_closing.SuspendLayout();
            this.SuspendLayout();
            // 
            // ts_barmain
            // 
            this.ts_barmain.Arrow = System.Drawing.Color.Gainsboro;
            this.ts_barmain.Back = System.Drawing.Color.White;
            this.ts_barmain.BackColor = System.Drawing.Color.Transparent;
            this.ts_barmain.BackRadius = 4;
            this.ts_barmain.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.ts_barmain.Base = System.Drawing.Color.Transparent;
            this.ts_barmain.BaseFore = System.Drawing.Color.Black;
            this.ts_barmain.BaseForeAnamorphosis = false;
            this.ts_barmain.BaseForeAnamorphosisBorder = 4;
            this.ts_barmain.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.ts_barmain.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.ts_barmain.BaseHoverFore = System.Drawing.Color.White;
            this.ts_barmain.BaseItemAnamorphosis = true;
            this.ts_barmain.BaseItemBorder = System.Drawing.Color.White;
            this.ts_barmain.BaseItemBorderShow = true;
            this.ts_barmain.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("ts_barmain.BaseItemDown")));
            this.ts_barmain.BaseItemHover = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("ts_barmain.BaseItemMouse")));
            this.ts_barmain.BaseItemNorml = null;
            this.ts_barmain.BaseItemPressed = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.BaseItemRadius = 1;
            this.ts_barmain.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ts_barmain.BaseItemSplitter = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.BindTabControl = null;
            this.ts_barmain.Dock = System.Windows.Forms.DockStyle.None;
            this.ts_barmain.DropDownImageSeparator = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.Fore = System.Drawing.Color.Silver;
            this.ts_barmain.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.ts_barmain.HoverFore = System.Drawing.Color.Black;
            this.ts_barmain.ItemAnamorphosis = true;
            this.ts_barmain.ItemBorder = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.ItemBorderShow = true;
            this.ts_barmain.ItemHover = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.ItemPressed = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.ItemRadius = 4;
            this.ts_barmain.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ts_barmain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstn_closeall,
            this.toolstn_openall,
            this.toolstn_closecatalog,
            this.toolstn_opencatalog,
            this.toolstn_help_intro,
            this.toolstn_locking});
            this.ts_barmain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ts_barmain.Location = new System.Drawing.Point(188, 7);
            this.ts_barmain.Name = "ts_barmain";
            this.ts_barmain.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ts_barmain.Size = new System.Drawing.Size(151, 19);
            this.ts_barmain.SkinAllColor = true;
            this.ts_barmain.TabIndex = 3;
            this.ts_barmain.Text = "skinToolStrip1";
            this.ts_barmain.TitleAnamorphosis = true;
            this.ts_barmain.TitleColor = System.Drawing.Color.FromArgb(21, 194, 136);
            this.ts_barmain.TitleRadius = 4;
            this.ts_barmain.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolstn_closeall
            // 
            this.toolstn_closeall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_closeall.Image = global::ZalteTro.Properties.Resources.views_1;
            this.toolstn_closeall.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_closeall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_closeall.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_closeall.Name = "toolstn_closeall";
            this.toolstn_closeall.Size = new System.Drawing.Size(23, 16);
            this.toolstn_closeall.Text = "收起左侧";
            this.toolstn_closeall.Click += new System.EventHandler(this.toolstn_closeall_Click);
            // 
            // toolstn_openall
            // 
            this.toolstn_openall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_openall.Image = global::ZalteTro.Properties.Resources.views_2;
            this.toolstn_openall.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_openall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_openall.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_openall.Name = "toolstn_openall";
            this.toolstn_openall.Size = new System.Drawing.Size(23, 16);
            this.toolstn_openall.Text = "展开左侧";
            this.toolstn_openall.Click += new System.EventHandler(this.toolstn_openall_Click);
            // 
            // toolstn_closecatalog
            // 
            this.toolstn_closecatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_closecatalog.Image = global::ZalteTro.Properties.Resources.views_3;
            this.toolstn_closecatalog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_closecatalog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_closecatalog.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_closecatalog.Name = "toolstn_closecatalog";
            this.toolstn_closecatalog.Size = new System.Drawing.Size(23, 16);
            this.toolstn_closecatalog.Text = "收起目录";
            this.toolstn_closecatalog.ToolTipText = "收起作品目录";
            this.toolstn_closecatalog.Click += new System.EventHandler(this.toolstn_closecatalog_Click);
            // 
            // toolstn_opencatalog
            // 
            this.toolstn_opencatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_opencatalog.Image = global::ZalteTro.Properties.Resources.views_4;
            this.toolstn_opencatalog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_opencatalog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_opencatalog.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_opencatalog.Name = "toolstn_opencatalog";
            this.toolstn_opencatalog.Size = new System.Drawing.Size(23, 16);
            this.toolstn_opencatalog.Text = "展开目录";
            this.toolstn_opencatalog.ToolTipText = "展开作品目录";
            this.toolstn_opencatalog.Click += new System.EventHandler(this.toolstn_opencatalog_Click);
            // 
            // toolstn_help_intro
            // 
            this.toolstn_help_intro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_help_intro.Image = global::ZalteTro.Properties.Resources.views_intro;
            this.toolstn_help_intro.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_help_intro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_help_intro.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_help_intro.Name = "toolstn_help_intro";
            this.toolstn_help_intro.Size = new System.Drawing.Size(23, 16);
            this.toolstn_help_intro.Text = "toolStripButton1";
            this.toolstn_help_intro.ToolTipText = "引导帮助";
            this.toolstn_help_intro.Click += new System.EventHandler(this.toolstn_help_intro_Click);
            // 
            // toolstn_locking
            // 
            this.toolstn_locking.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstn_locking.Image = global::ZalteTro.Properties.Resources.views_locking;
            this.toolstn_locking.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstn_locking.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstn_locking.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.toolstn_locking.Name = "toolstn_locking";
            this.toolstn_locking.Size = new System.Drawing.Size(23, 16);
            this.toolstn_locking.Text = "密码锁屏";
            this.toolstn_locking.Click += new System.EventHandler(this.toolstn_locking_Click);
            // 
            // tlsnt_menus
            // 
            this.tlsnt_menus.Name = "tlsnt_menus";
            this.tlsnt_menus.Size = new System.Drawing.Size(23, 23);
            // 
            // pnl_main_box
            // 
            this.pnl_main_box.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_main_box.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnl_main_box.Location = new System.Drawing.Point(1, 39);
            this.pnl_main_box.Name = "pnl_main_box";
            this.pnl_main_box.Size = new System.Drawing.Size(1171, 602);
            this.pnl_main_box.TabIndex = 6;
            // 
            // st_system
            // 
            this.st_system.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.st_system.Arrow = System.Drawing.Color.Gainsboro;
            this.st_system.Back = System.Drawing.Color.White;
            this.st_system.BackColor = System.Drawing.Color.Transparent;
            this.st_system.BackRadius = 4;
            this.st_system.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.st_system.Base = System.Drawing.Color.Transparent;
            this.st_system.BaseFore = System.Drawing.Color.Black;
            this.st_system.BaseForeAnamorphosis = false;
            this.st_system.BaseForeAnamorphosisBorder = 4;
            this.st_system.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.st_system.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.st_system.BaseHoverFore = System.Drawing.Color.White;
            this.st_system.BaseItemAnamorphosis = true;
            this.st_system.BaseItemBorder = System.Drawing.Color.White;
            this.st_system.BaseItemBorderShow = true;
            this.st_system.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("st_system.BaseItemDown")));
            this.st_system.BaseItemHover = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("st_system.BaseItemMouse")));
            this.st_system.BaseItemNorml = null;
            this.st_system.BaseItemPressed = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.BaseItemRadius = 1;
            this.st_system.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.st_system.BaseItemSplitter = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.BindTabControl = null;
            this.st_system.Dock = System.Windows.Forms.DockStyle.None;
            this.st_system.DropDownImageSeparator = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.Fore = System.Drawing.Color.Silver;
            this.st_system.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.st_system.HoverFore = System.Drawing.Color.Black;
            this.st_system.ItemAnamorphosis = true;
            this.st_system.ItemBorder = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.ItemBorderShow = true;
            this.st_system.ItemHover = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.ItemPressed = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.ItemRadius = 4;
            this.st_system.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.st_system.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbn_system});
            this.st_system.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.st_system.Location = new System.Drawing.Point(1042, -2);
            this.st_system.Name = "st_system";
            this.st_system.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.st_system.Size = new System.Drawing.Size(24, 23);
            this.st_system.SkinAllColor = true;
            this.st_system.TabIndex = 7;
            this.st_system.Text = "skinToolStrip1";
            this.st_system.TitleAnamorphosis = true;
            this.st_system.TitleColor = System.Drawing.Color.FromArgb(21, 194, 136);
            this.st_system.TitleRadius = 4;
            this.st_system.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // tsbn_system
            // 
            this.tsbn_system.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbn_system.Image = global::ZalteTro.Properties.Resources.views_system;
            this.tsbn_system.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbn_system.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn_system.Name = "tsbn_system";
            this.tsbn_system.Size = new System.Drawing.Size(23, 20);
            this.tsbn_system.Text = "系统设置";
            this.tsbn_system.ToolTipText = "系统设置";
            this.tsbn_system.Click += new System.EventHandler(this.tsbn_system_Click);
            // 
            // notify_andtowrite
            // 
            this.notify_andtowrite.ContextMenuStrip = this.ctms_closing;
            this.notify_andtowrite.Icon = ((System.Drawing.Icon)(resources.GetObject("notify_andtowrite.Icon")));
            this.notify_andtowrite.Text = "岸途写作";
            this.notify_andtowrite.Visible = true;
            this.notify_andtowrite.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notify_andtowrite_MouseDoubleClick);
            // 
            // ctms_closing
            // 
            this.ctms_closing.Arrow = System.Drawing.Color.Black;
            this.ctms_closing.Back = System.Drawing.Color.White;
            this.ctms_closing.BackRadius = 4;
            this.ctms_closing.Base = System.Drawing.Color.Transparent;
            this.ctms_closing.DropDownImageSeparator = System.Drawing.Color.Silver;
            this.ctms_closing.Fore = System.Drawing.Color.Black;
            this.ctms_closing.HoverFore = System.Drawing.Color.Black;
            this.ctms_closing.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctms_closing.ItemAnamorphosis = true;
            this.ctms_closing.ItemBorder = System.Drawing.Color.White;
            this.ctms_closing.ItemBorderShow = true;
            this.ctms_closing.ItemHover = System.Drawing.Color.Transparent;
            this.ctms_closing.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ctms_closing.ItemRadius = 4;
            this.ctms_closing.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ctms_closing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmit_close_show,
            this.tsmit_close_quit});
            this.ctms_closing.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ctms_closing.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.ctms_closing.Name = "ctms_closing";
            this.ctms_closing.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ctms_closing.Size = new System.Drawing.Size(153, 96);
            this.ctms_closing.SkinAllColor = true;
            this.ctms_closing.TitleAnamorphosis = true;
            this.ctms_closing.TitleColor = System.Drawing.Color.Transparent;
            this.ctms_closing.TitleRadius = 4;
            this.ctms_closing.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // tsmit_close_show
            // 
            this.tsmit_close_show.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tsmit_close_show.Name = "tsmit_close_show";
            this.tsmit_close_show.Padding = new System.Windows.Forms.Padding(0);
            this.tsmit_close_show.Size = new System.Drawing.Size(152, 20);
            this.tsmit_close_show.Text = "显示窗口";
            this.tsmit_close_show.Click += new System.EventHandler(this.tsmit_close_show_Click);
            // 
            // tsmit_close_quit
            // 
            this.tsmit_close_quit.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tsmit_close_quit.Name = "tsmit_close_quit";
            this.tsmit_close_quit.Padding = new System.Windows.Forms.Padding(0);
            this.tsmit_close_quit.Size = new System.Drawing.Size(152, 20);
            this.tsmit_close_quit.Text = "退出程序";
            this.tsmit_close_quit.Click += new System.EventHandler(this.tsmit_close_quit_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.BackgroundImage = global::ZalteTro.Properties.Resources.topbarbg;
            this.BorderColor = System.Drawing.Color.FromArgb(213, 214, 217);
            this.BorderRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.CaptionHeight = 36;
            this.ClientSize = new System.Drawing.Size(1170, 639);
            this.CloseDownBack = global::ZalteTro.Properties.Resources.win_sub_close;
            this.CloseMouseBack = global::ZalteTro.Properties.Resources.win_sub_close1;
            this.CloseNormlBack = global::ZalteTro.Properties.Resources.win_sub_close;
            this.Controls.Add(this.st_system);
            this.Controls.Add(this.pnl_main_box);
            this.Controls.Add(this.ts_barmain);
            this.EffectBack = System.Drawing.Color.Transparent;
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InnerBorderColor = System.Drawing.Color.Transparent;
            this.MaxDownBack = global::ZalteTro.Properties.Resources.win_sub_max;
            this.MaxMouseBack = global::ZalteTro.Properties.Resources.win_sub_max1;
            this.MaxNormlBack = global::ZalteTro.Properties.Resources.win_sub_max;
            this.MiniDownBack = global::ZalteTro.Properties.Resources.win_sub_min;
            this.MiniMouseBack = global::ZalteTro.Properties.Resources.win_sub_min1;
            this.MiniNormlBack = global::ZalteTro.Properties.Resources.win_sub_min;
            this.Name = "FrmMain";
            this.Radius = 0;
            this.RestoreDownBack = global::ZalteTro.Properties.Resources.win_sub_maxmize;
            this.RestoreMouseBack = global::ZalteTro.Properties.Resources.win_sub_maxmize1;
            this.RestoreNormlBack = global::ZalteTro.Properties.Resources.win_sub_maxmize;
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShadowColor = System.Drawing.Color.Silver;
            this.ShadowRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ShadowWidth = 1;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.Text = "岸途写作";
            this.TitleOffset = new System.Drawing.Point(3, -3);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.ts_barmain.ResumeLayout(false);
            this.ts_barmain.PerformLayout();
            this.st_system.ResumeLayout(false);
            this.st_system.PerformLayout();
            this.ctms_closing.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinToolStrip ts_barmain;
        private System.Windows.Forms.ToolStripButton tsbt_iafflatus;
        private System.Windows.Forms.ToolStripButton tsbt_iplan;
        private System.Windows.Forms.ToolStripButton tsbt_imaterial;
        private System.Windows.Forms.ToolStripButton tsbt_itools;
        private System.Windows.Forms.ToolStripButton tsbt_iresource;
        private System.Windows.Forms.ToolStripButton tlsnt_menus;
        private System.Windows.Forms.Panel pnl_main_box;
        private System.Windows.Forms.ToolStripButton toolstn_closeall;
        private System.Windows.Forms.ToolStripButton toolstn_openall;
        private System.Windows.Forms.ToolStripButton toolstn_closecatalog;
        private System.Windows.Forms.ToolStripButton toolstn_opencatalog;
        private CCWin.SkinControl.SkinToolStrip st_system;
        private System.Windows.Forms.ToolStripButton tsbn_system;
        private System.Windows.Forms.ToolStripButton toolstn_help_intro;
        private System.Windows.Forms.ToolStripButton toolstn_locking;
        private System.Windows.Forms.NotifyIcon notify_andtowrite;
        private CCWin.SkinControl.SkinContextMenuStrip ctms_closing;
        private System.Windows.Forms.ToolStripMenuItem tsmit_close_show;
        private System.Windows.Forms.ToolStripMenuItem tsmit_close_quit;
    }
}
