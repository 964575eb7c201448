using System;

using System.Windows.Forms;

namespace Rmm
{
    partial class AppearanceBody
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && ( components != null)) components.Dispose();

            base.Dispose (disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTabPageScroller = new System.Windows.Forms.TabPage();
            this.scrollerTab = new System.Windows.Forms.TabControl();
            this.tabPageNormal = new System.Windows.Forms.TabPage();
            this.scrollerGridNormal = new Rmm.AppearancePropGridScrollerNormal();
            this.tabPageOver = new System.Windows.Forms.TabPage();
            this.scrollerGridOver = new Rmm.AppearancePropGridScrollerOver();
            this.tabPageDisabled = new System.Windows.Forms.TabPage();
            this.scrollerGridDisabled = new Rmm.AppearancePropGridScrollerDisabled();
            this.mainTabPageSub = new System.Windows.Forms.TabPage();
            this.subTab = new System.Windows.Forms.TabControl();
            this.subTabPageAll = new System.Windows.Forms.TabPage();
            this.subGridFixed = new Rmm.AppearancePropGridSubFixed();
            this.subTabPageNormal = new System.Windows.Forms.TabPage();
            this.subGridNormal = new Rmm.AppearancePropGridSubNormal();
            this.subTabPageOver = new System.Windows.Forms.TabPage();
            this.subGridOver = new Rmm.AppearancePropGridSubOver();
            this.mainTabPageBase = new System.Windows.Forms.TabPage();
            this.baseTab = new System.Windows.Forms.TabControl();
            this.baseTabPageAll = new System.Windows.Forms.TabPage();
            this.baseGridFixed = new Rmm.AppearancePropGridBaseFixed();
            this.baseTabPageNormal = new System.Windows.Forms.TabPage();
            this.baseGridNormal = new Rmm.AppearancePropGridBaseNormal();
            this.baseTabPageOver = new System.Windows.Forms.TabPage();
            this.baseGridOver = new Rmm.AppearancePropGridBaseOver();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.splitCont.Panel1.SuspendLayout();
            this.splitCont.SuspendLayout();
            this.mainTabPageScroller.SuspendLayout();
            this.scrollerTab.SuspendLayout();
            this.tabPageNormal.SuspendLayout();
            this.tabPageOver.SuspendLayout();
            this.tabPageDisabled.SuspendLayout();
            this.mainTabPageSub.SuspendLayout();
            this.subTab.SuspendLayout();
            this.subTabPageAll.SuspendLayout();
            this.subTabPageNormal.SuspendLayout();
            this.subTabPageOver.SuspendLayout();
            this.mainTabPageBase.SuspendLayout();
            this.baseTab.SuspendLayout();
            this.baseTabPageAll.SuspendLayout();
            this.baseTabPageNormal.SuspendLayout();
            this.baseTabPageOver.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitCont.Panel1
            // 
            this.splitCont.Panel1.Controls.Add(this.mainTab);
            this.splitCont.SplitterDistance = 225;
            // 
            // browserCont
            // 
            this.browserCont.Size = new System.Drawing.Size(298, 238);
            // 
            // mainTabPageScroller
            // 
            this.mainTabPageScroller.Controls.Add(this.scrollerTab);
            this.mainTabPageScroller.Location = new System.Drawing.Point(4, 22);
            this.mainTabPageScroller.Name = "mainTabPageScroller";
            this.mainTabPageScroller.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPageScroller.Size = new System.Drawing.Size(293, 264);
            this.mainTabPageScroller.TabIndex = 2;
            this.mainTabPageScroller.Text = "Menu Scroller";
            this.mainTabPageScroller.UseVisualStyleBackColor = true;
            // 
            // scrollerTab
            // 
            this.scrollerTab.Controls.Add(this.tabPageNormal);
            this.scrollerTab.Controls.Add(this.tabPageOver);
            this.scrollerTab.Controls.Add(this.tabPageDisabled);
            this.scrollerTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollerTab.Location = new System.Drawing.Point(3, 3);
            this.scrollerTab.Name = "scrollerTab";
            this.scrollerTab.SelectedIndex = 0;
            this.scrollerTab.Size = new System.Drawing.Size(287, 258);
            this.scrollerTab.TabIndex = 2;
            // 
            // tabPageNormal
            // 
            this.tabPageNormal.Controls.Add(this.scrollerGridNormal);
            this.tabPageNormal.Location = new System.Drawing.Point(4, 22);
            this.tabPageNormal.Name = "tabPageNormal";
            this.tabPageNormal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNormal.Size = new System.Drawing.Size(279, 232);
            this.tabPageNormal.TabIndex = 0;
            this.tabPageNormal.Text = "Normal State";
            this.tabPageNormal.UseVisualStyleBackColor = true;
            // 
            // scrollerGridNormal
            // 
            this.scrollerGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollerGridNormal.Location = new System.Drawing.Point(3, 3);
            this.scrollerGridNormal.Name = "scrollerGridNormal";
            this.scrollerGridNormal.Size = new System.Drawing.Size(273, 226);
            this.scrollerGridNormal.TabIndex = 0;
            this.scrollerGridNormal.ToolbarVisible = false;
            // 
            // tabPageOver
            // 
            this.tabPageOver.Controls.Add(this.scrollerGridOver);
            this.tabPageOver.Location = new System.Drawing.Point(4, 22);
            this.tabPageOver.Name = "tabPageOver";
            this.tabPageOver.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOver.Size = new System.Drawing.Size(240, 232);
            this.tabPageOver.TabIndex = 1;
            this.tabPageOver.Text = "Rollover State";
            this.tabPageOver.UseVisualStyleBackColor = true;
            // 
            // scrollerGridOver
            // 
            this.scrollerGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollerGridOver.Location = new System.Drawing.Point(3, 3);
            this.scrollerGridOver.Name = "scrollerGridOver";
            this.scrollerGridOver.Size = new System.Drawing.Size(234, 226);
            this.scrollerGridOver.TabIndex = 0;
            this.scrollerGridOver.ToolbarVisible = false;
            // 
            // tabPageDisabled
            // 
            this.tabPageDisabled.Controls.Add(this.scrollerGridDisabled);
            this.tabPageDisabled.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisabled.Name = "tabPageDisabled";
            this.tabPageDisabled.Size = new System.Drawing.Size(240, 232);
            this.tabPageDisabled.TabIndex = 2;
            this.tabPageDisabled.Text = "Disabled State";
            this.tabPageDisabled.UseVisualStyleBackColor = true;
            // 
            // scrollerGridDisabled
            // 
            this.scrollerGridDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollerGridDisabled.Location = new System.Drawing.Point(0, 0);
            this.scrollerGridDisabled.Name = "scrollerGridDisabled";
            this.scrollerGridDisabled.Size = new System.Drawing.Size(240, 232);
            this.scrollerGridDisabled.TabIndex = 0;
            this.scrollerGridDisabled.ToolbarVisible = false;
            // 
            // mainTabPageSub
            // 
            this.mainTabPageSub.Controls.Add(this.subTab);
            this.mainTabPageSub.Location = new System.Drawing.Point(4, 22);
            this.mainTabPageSub.Name = "mainTabPageSub";
            this.mainTabPageSub.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPageSub.Size = new System.Drawing.Size(293, 264);
            this.mainTabPageSub.TabIndex = 1;
            this.mainTabPageSub.Text = "Sub Menus";
            this.mainTabPageSub.UseVisualStyleBackColor = true;
            // 
            // subTab
            // 
            this.subTab.Controls.Add(this.subTabPageAll);
            this.subTab.Controls.Add(this.subTabPageNormal);
            this.subTab.Controls.Add(this.subTabPageOver);
            this.subTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subTab.Location = new System.Drawing.Point(3, 3);
            this.subTab.Name = "subTab";
            this.subTab.SelectedIndex = 0;
            this.subTab.Size = new System.Drawing.Size(287, 258);
            this.subTab.TabIndex = 0;
            this.subTab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // subTabPageAll
            // 
            this.subTabPageAll.Controls.Add(this.subGridFixed);
            this.subTabPageAll.Location = new System.Drawing.Point(4, 22);
            this.subTabPageAll.Name = "subTabPageAll";
            this.subTabPageAll.Size = new System.Drawing.Size(279, 232);
            this.subTabPageAll.TabIndex = 2;
            this.subTabPageAll.Text = "Sub Base Fixed";
            this.subTabPageAll.UseVisualStyleBackColor = true;
            // 
            // subGridFixed
            // 
            this.subGridFixed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subGridFixed.Location = new System.Drawing.Point(0, 0);
            this.subGridFixed.Name = "subGridFixed";
            this.subGridFixed.Size = new System.Drawing.Size(279, 232);
            this.subGridFixed.TabIndex = 0;
            this.subGridFixed.ToolbarVisible = false;
            // 
            // subTabPageNormal
            // 
            this.subTabPageNormal.Controls.Add(this.subGridNormal);
            this.subTabPageNormal.Location = new System.Drawing.Point(4, 22);
            this.subTabPageNormal.Name = "subTabPageNormal";
            this.subTabPageNormal.Padding = new System.Windows.Forms.Padding(3);
            this.subTabPageNormal.Size = new System.Drawing.Size(240, 232);
            this.subTabPageNormal.TabIndex = 0;
            this.subTabPageNormal.Text = "Sub Normal State";
            this.subTabPageNormal.UseVisualStyleBackColor = true;
            // 
            // subGridNormal
            // 
            this.subGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subGridNormal.Location = new System.Drawing.Point(3, 3);
            this.subGridNormal.Name = "subGridNormal";
            this.subGridNormal.Size = new System.Drawing.Size(234, 226);
            this.subGridNormal.TabIndex = 0;
            this.subGridNormal.ToolbarVisible = false;
            // 
            // subTabPageOver
            // 
            this.subTabPageOver.Controls.Add(this.subGridOver);
            this.subTabPageOver.Location = new System.Drawing.Point(4, 22);
            this.subTabPageOver.Name = "subTabPageOver";
            this.subTabPageOver.Padding = new System.Windows.Forms.Padding(3);
            this.subTabPageOver.Size = new System.Drawing.Size(240, 232);
            this.subTabPageOver.TabIndex = 1;
            this.subTabPageOver.Text = "Sub Rollover State";
            this.subTabPageOver.UseVisualStyleBackColor = true;
            // 
            // subGridOver
            // 
            this.subGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subGridOver.Location = new System.Drawing.Point(3, 3);
            this.subGridOver.Name = "subGridOver";
            this.subGridOver.Size = new System.Drawing.Size(234, 226);
            this.subGridOver.TabIndex = 0;
            this.subGridOver.ToolbarVisible = false;
            // 
            // mainTabPageBase
            // 
            this.mainTabPageBase.Controls.Add(this.baseTab);
            this.mainTabPageBase.Location = new System.Drawing.Point(4, 22);
            this.mainTabPageBase.Name = "mainTabPageBase";
            this.mainTabPageBase.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPageBase.Size = new System.Drawing.Size(213, 264);
            this.mainTabPageBase.TabIndex = 0;
            this.mainTabPageBase.Text = "Base Menu";
            this.mainTabPageBase.UseVisualStyleBackColor = true;
            // 
            // baseTab
            // 
            this.baseTab.Controls.Add(this.baseTabPageAll);
            this.baseTab.Controls.Add(this.baseTabPageNormal);
            this.baseTab.Controls.Add(this.baseTabPageOver);
            this.baseTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTab.Location = new System.Drawing.Point(3, 3);
            this.baseTab.Name = "baseTab";
            this.baseTab.SelectedIndex = 0;
            this.baseTab.Size = new System.Drawing.Size(207, 258);
            this.baseTab.TabIndex = 1;
            this.baseTab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // baseTabPageAll
            // 
            this.baseTabPageAll.Controls.Add(this.baseGridFixed);
            this.baseTabPageAll.Location = new System.Drawing.Point(4, 22);
            this.baseTabPageAll.Name = "baseTabPageAll";
            this.baseTabPageAll.Padding = new System.Windows.Forms.Padding(3);
            this.baseTabPageAll.Size = new System.Drawing.Size(199, 232);
            this.baseTabPageAll.TabIndex = 2;
            this.baseTabPageAll.Text = "Base Fixed";
            this.baseTabPageAll.UseVisualStyleBackColor = true;
            // 
            // baseGridFixed
            // 
            this.baseGridFixed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseGridFixed.Location = new System.Drawing.Point(3, 3);
            this.baseGridFixed.Name = "baseGridFixed";
            this.baseGridFixed.Size = new System.Drawing.Size(193, 226);
            this.baseGridFixed.TabIndex = 0;
            this.baseGridFixed.ToolbarVisible = false;
            // 
            // baseTabPageNormal
            // 
            this.baseTabPageNormal.Controls.Add(this.baseGridNormal);
            this.baseTabPageNormal.Location = new System.Drawing.Point(4, 22);
            this.baseTabPageNormal.Name = "baseTabPageNormal";
            this.baseTabPageNormal.Padding = new System.Windows.Forms.Padding(3);
            this.baseTabPageNormal.Size = new System.Drawing.Size(279, 232);
            this.baseTabPageNormal.TabIndex = 0;
            this.baseTabPageNormal.Text = "Base Normal State";
            this.baseTabPageNormal.UseVisualStyleBackColor = true;
            // 
            // baseGridNormal
            // 
            this.baseGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseGridNormal.Location = new System.Drawing.Point(3, 3);
            this.baseGridNormal.Name = "baseGridNormal";
            this.baseGridNormal.Size = new System.Drawing.Size(273, 226);
            this.baseGridNormal.TabIndex = 0;
            this.baseGridNormal.ToolbarVisible = false;
            // 
            // baseTabPageOver
            // 
            this.baseTabPageOver.Controls.Add(this.baseGridOver);
            this.baseTabPageOver.Location = new System.Drawing.Point(4, 22);
            this.baseTabPageOver.Name = "baseTabPageOver";
            this.baseTabPageOver.Padding = new System.Windows.Forms.Padding(3);
            this.baseTabPageOver.Size = new System.Drawing.Size(279, 232);
            this.baseTabPageOver.TabIndex = 1;
            this.baseTabPageOver.Text = "Base Rollover State";
            this.baseTabPageOver.UseVisualStyleBackColor = true;
            // 
            // baseGridOver
            // 
            this.baseGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseGridOver.Location = new System.Drawing.Point(3, 3);
            this.baseGridOver.Name = "baseGridOver";
            this.baseGridOver.Size = new System.Drawing.Size(273, 226);
            this.baseGridOver.TabIndex = 0;
            this.baseGridOver.ToolbarVisible = false;
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.mainTabPageBase);
            this.mainTab.Controls.Add(this.mainTabPageSub);
            this.mainTab.Controls.Add(this.mainTabPageScroller);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.Location = new System.Drawing.Point(0, 0);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(221, 290);
            this.mainTab.TabIndex = 0;
            this.mainTab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // AppearanceBody
            // 
            this.Name = "AppearanceBody";
            this.splitCont.Panel1.ResumeLayout(false);
            this.splitCont.ResumeLayout(false);
            this.mainTabPageScroller.ResumeLayout(false);
            this.scrollerTab.ResumeLayout(false);
            this.tabPageNormal.ResumeLayout(false);
            this.tabPageOver.ResumeLayout(false);
            this.tabPageDisabled.ResumeLayout(false);
            this.mainTabPageSub.ResumeLayout(false);
            this.subTab.ResumeLayout(false);
            this.subTabPageAll.ResumeLayout(false);
            this.subTabPageNormal.ResumeLayout(false);
            this.subTabPageOver.ResumeLayout(false);
            this.mainTabPageBase.ResumeLayout(false);
            this.baseTab.ResumeLayout(false);
            this.baseTabPageAll.ResumeLayout(false);
            this.baseTabPageNormal.ResumeLayout(false);
            this.baseTabPageOver.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TabControl mainTab;
        private TabPage mainTabPageBase;
        private TabPage mainTabPageSub;
        private TabControl baseTab;
        private TabPage baseTabPageNormal;
        private TabPage baseTabPageOver;
        private AppearancePropGridBaseNormal baseGridNormal;
        private AppearancePropGridBaseOver baseGridOver;
        private TabControl subTab;
        private TabPage subTabPageNormal;
        private TabPage subTabPageOver;
        private AppearancePropGridSubNormal subGridNormal;
        private AppearancePropGridSubOver subGridOver;
        private TabPage mainTabPageScroller;
        private TabControl scrollerTab;
        private TabPage tabPageOver;
        private TabPage tabPageDisabled;
        private TabPage tabPageNormal;
        private TabPage baseTabPageAll;
        private AppearancePropGridScrollerNormal scrollerGridNormal;
        private AppearancePropGridScrollerOver scrollerGridOver;
        private AppearancePropGridScrollerDisabled scrollerGridDisabled;
        private AppearancePropGridBaseFixed baseGridFixed;
        private TabPage subTabPageAll;
        private AppearancePropGridSubFixed subGridFixed;
    }
}
