using System.Drawing;
using System.Windows.Forms;

namespace CalteTia
{
    partial class MainWindow : Form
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxModules = new DynamicLink.Controls.MyGroupBox();
            this.listModules = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnKey = new System.Windows.Forms.ColumnHeader();
            this.imageIcons = new System.Windows.Forms.ImageList(this.components);
            this.buttonSetKey = new DynamicLink.Controls.MyButton();
            this.outputStatus = new System.Windows.Forms.Label();
            this.groupBoxModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModules
            // 
            this.groupBoxModules.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxModules.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxModules.Controls.Add(this.listModules);
            this.groupBoxModules.Location = new System.Drawing.Point(12, 12);
            this.groupBoxModules.Name = "groupBoxModules";
            this.groupBoxModules.Size = new System.Drawing.Size(536, 306);
            this.groupBoxModules.TabIndex = 0;
            this.groupBoxModules.TabStop = false;
            this.groupBoxModules.Text = "Modules";
            // 
            // listModules
            // 
            this.listModules.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listModules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription,
            this.columnKey});
            this.listModules.FullRowSelect = true;
            this.listModules.HideSelection = false;
            this.listModules.Location = new System.Drawing.Point(8, 24);
            this.listModules.MultiSelect = false;
            this.listModules.Name = "listModules";
            this.listModules.Size = new System.Drawing.Size(520, 274);
            this.listModules.SmallImageList = this.imageIcons;
            this.listModules.TabIndex = 0;
            this.listModules.UseCompatibleStateImageBehavior = false;
            this.listModules.View = System.Windows.Forms.View.Details;
            this.listModules.ItemActivate += new System.EventHandler(this.listModules_ItemActivate);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 140;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 280;
            // 
            // columnKey
            // 
            this.columnKey.Text = "Key";
            this.columnKey.Width = 90;
            // 
            // imageIcons
            // 
            this.imageIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageIcons.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // buttonSetKey
            // 
            this.buttonSetKey.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSetKey.BackColor = System.Drawing.Color.Transparent;
            this.buttonSetKey.Location = new System.Drawing.Point(473, 325);
            this.buttonSetKey.Name = "buttonSetKey";
            this.buttonSetKey.Size = new System.Drawing.Size(75, 23);
            this.buttonSetKey.TabIndex = 1;
            this.buttonSetKey.Text = "Set key";
            this.buttonSetKey.UseVisualStyleBackColor = false;
            this.buttonSetKey.Click += new System.EventHandler(this.buttonSetKey_Click);
            // 
            // outputStatus
            // 
            this.outputStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.outputStatus.AutoSize = true;
            this.outputStatus.BackColor = System.Drawing.Color.Transparent;
            this.outputStatus.Location = new System.Drawing.Point(12, 330);
            this.outputStatus.Name = "outputStatus";
            this.outputStatus.Size = new System.Drawing.Size(0, 13);
            this.outputStatus.TabIndex = 2;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.Controls.Add(this.groupBoxModules);
            this.Controls.Add(this.buttonSetKey);
            this.Controls.Add(this.outputStatus);
            this.KeyPreview = true;
            this.Name = "MainWindow";
            this.Text = "CalteTia";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            this.groupBoxModules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DynamicLink.Controls.MyGroupBox groupBoxModules;
        private ListView listModules;
        private ColumnHeader columnName;
        private ColumnHeader columnDescription;
        private ColumnHeader columnKey;
        private ImageList imageIcons;
        private DynamicLink.Controls.MyButton buttonSetKey;
        private Label outputStatus;
    }
}
