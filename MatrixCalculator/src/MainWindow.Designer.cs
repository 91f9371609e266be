using System.Drawing;
using System.Windows.Forms;

namespace MatrixCalculator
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
            this.groupBoxWorksheet = new DynamicLink.Controls.MyGroupBox();
            this.buttonNew = new DynamicLink.Controls.MyButton();
            this.buttonOpen = new DynamicLink.Controls.MyButton();
            this.buttonSave = new DynamicLink.Controls.MyButton();
            this.buttonSaveAs = new DynamicLink.Controls.MyButton();
            this.buttonImport = new DynamicLink.Controls.MyButton();
            this.listMatrices = new System.Windows.Forms.ListBox();
            this.groupBoxMatrix = new DynamicLink.Controls.MyGroupBox();
            this.labelName = new System.Windows.Forms.Label();
            this.inputName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.inputDescription = new System.Windows.Forms.TextBox();
            this.labelRows = new System.Windows.Forms.Label();
            this.inputRows = new System.Windows.Forms.NumericUpDown();
            this.labelColumns = new System.Windows.Forms.Label();
            this.inputColumns = new System.Windows.Forms.NumericUpDown();
            this.gridMatrix = new System.Windows.Forms.DataGridView();
            this.buttonCopy = new DynamicLink.Controls.MyButton();
            this.buttonPaste = new DynamicLink.Controls.MyButton();
            this.buttonAdd = new DynamicLink.Controls.MyButton();
            this.buttonUpdate = new DynamicLink.Controls.MyButton();
            this.buttonDelete = new DynamicLink.Controls.MyButton();
            this.groupBoxOperations = new DynamicLink.Controls.MyGroupBox();
            this.labelPower = new System.Windows.Forms.Label();
            this.inputPower = new System.Windows.Forms.NumericUpDown();
            this.buttonPower = new DynamicLink.Controls.MyButton();
            this.buttonMax = new DynamicLink.Controls.MyButton();
            this.buttonMin = new DynamicLink.Controls.MyButton();
            this.labelEqual = new System.Windows.Forms.Label();
            this.comboEqual = new System.Windows.Forms.ComboBox();
            this.buttonEqual = new DynamicLink.Controls.MyButton();
            this.outputResult = new System.Windows.Forms.Label();
            this.gridResult = new System.Windows.Forms.DataGridView();
            this.groupBoxWorksheet.SuspendLayout();
            this.groupBoxMatrix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatrix)).BeginInit();
            this.groupBoxOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxWorksheet
            // 
            this.groupBoxWorksheet.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBoxWorksheet.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxWorksheet.Controls.Add(this.buttonNew);
            this.groupBoxWorksheet.Controls.Add(this.buttonOpen);
            this.groupBoxWorksheet.Controls.Add(this.buttonSave);
            this.groupBoxWorksheet.Controls.Add(this.buttonSaveAs);
            this.groupBoxWorksheet.Controls.Add(this.buttonImport);
            this.groupBoxWorksheet.Controls.Add(this.listMatrices);
            this.groupBoxWorksheet.Location = new System.Drawing.Point(12, 12);
            this.groupBoxWorksheet.Name = "groupBoxWorksheet";
            this.groupBoxWorksheet.Size = new System.Drawing.Size(200, 496);
            this.groupBoxWorksheet.TabIndex = 0;
            this.groupBoxWorksheet.TabStop = false;
            this.groupBoxWorksheet.Text = "Worksheet";
            // 
            // buttonNew
            // 
            this.buttonNew.BackColor = System.Drawing.Color.Transparent;
            this.buttonNew.Location = new System.Drawing.Point(8, 24);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(88, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "New";
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.BackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.Location = new System.Drawing.Point(104, 24);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(88, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Open...";
            this.buttonOpen.UseVisualStyleBackColor = false;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonSave.Location = new System.Drawing.Point(8, 53);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(88, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.buttonSaveAs.Location = new System.Drawing.Point(104, 53);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(88, 23);
            this.buttonSaveAs.TabIndex = 3;
            this.buttonSaveAs.Text = "Save as...";
            this.buttonSaveAs.UseVisualStyleBackColor = false;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.BackColor = System.Drawing.Color.Transparent;
            this.buttonImport.Location = new System.Drawing.Point(8, 82);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(184, 23);
            this.buttonImport.TabIndex = 4;
            this.buttonImport.Text = "Import CSV...";
            this.buttonImport.UseVisualStyleBackColor = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // listMatrices
            // 
            this.listMatrices.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listMatrices.Location = new System.Drawing.Point(8, 111);
            this.listMatrices.Name = "listMatrices";
            this.listMatrices.Size = new System.Drawing.Size(184, 368);
            this.listMatrices.TabIndex = 5;
            this.listMatrices.SelectedIndexChanged += new System.EventHandler(this.listMatrices_SelectedIndexChanged);
            // 
            // groupBoxMatrix
            // 
            this.groupBoxMatrix.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxMatrix.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxMatrix.Controls.Add(this.labelName);
            this.groupBoxMatrix.Controls.Add(this.inputName);
            this.groupBoxMatrix.Controls.Add(this.labelDescription);
            this.groupBoxMatrix.Controls.Add(this.inputDescription);
            this.groupBoxMatrix.Controls.Add(this.labelRows);
            this.groupBoxMatrix.Controls.Add(this.inputRows);
            this.groupBoxMatrix.Controls.Add(this.labelColumns);
            this.groupBoxMatrix.Controls.Add(this.inputColumns);
            this.groupBoxMatrix.Controls.Add(this.gridMatrix);
            this.groupBoxMatrix.Controls.Add(this.buttonCopy);
            this.groupBoxMatrix.Controls.Add(this.buttonPaste);
            this.groupBoxMatrix.Controls.Add(this.buttonAdd);
            this.groupBoxMatrix.Controls.Add(this.buttonUpdate);
            this.groupBoxMatrix.Controls.Add(this.buttonDelete);
            this.groupBoxMatrix.Location = new System.Drawing.Point(218, 12);
            this.groupBoxMatrix.Name = "groupBoxMatrix";
            this.groupBoxMatrix.Size = new System.Drawing.Size(410, 496);
            this.groupBoxMatrix.TabIndex = 1;
            this.groupBoxMatrix.TabStop = false;
            this.groupBoxMatrix.Text = "Matrix";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(8, 27);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            // 
            // inputName
            // 
            this.inputName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.inputName.Location = new System.Drawing.Point(80, 24);
            this.inputName.Name = "inputName";
            this.inputName.Size = new System.Drawing.Size(322, 20);
            this.inputName.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Location = new System.Drawing.Point(8, 53);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(63, 13);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Description:";
            // 
            // inputDescription
            // 
            this.inputDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.inputDescription.Location = new System.Drawing.Point(80, 50);
            this.inputDescription.Name = "inputDescription";
            this.inputDescription.Size = new System.Drawing.Size(322, 20);
            this.inputDescription.TabIndex = 3;
            // 
            // labelRows
            // 
            this.labelRows.AutoSize = true;
            this.labelRows.BackColor = System.Drawing.Color.Transparent;
            this.labelRows.Location = new System.Drawing.Point(8, 79);
            this.labelRows.Name = "labelRows";
            this.labelRows.Size = new System.Drawing.Size(37, 13);
            this.labelRows.TabIndex = 4;
            this.labelRows.Text = "Rows:";
            // 
            // inputRows
            // 
            this.inputRows.Location = new System.Drawing.Point(80, 76);
            this.inputRows.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.inputRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.inputRows.Name = "inputRows";
            this.inputRows.Size = new System.Drawing.Size(60, 20);
            this.inputRows.TabIndex = 5;
            this.inputRows.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.inputRows.ValueChanged += new System.EventHandler(this.inputSize_ValueChanged);
            // 
            // labelColumns
            // 
            this.labelColumns.AutoSize = true;
            this.labelColumns.BackColor = System.Drawing.Color.Transparent;
            this.labelColumns.Location = new System.Drawing.Point(150, 79);
            this.labelColumns.Name = "labelColumns";
            this.labelColumns.Size = new System.Drawing.Size(50, 13);
            this.labelColumns.TabIndex = 6;
            this.labelColumns.Text = "Columns:";
            // 
            // inputColumns
            // 
            this.inputColumns.Location = new System.Drawing.Point(210, 76);
            this.inputColumns.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.inputColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.inputColumns.Name = "inputColumns";
            this.inputColumns.Size = new System.Drawing.Size(60, 20);
            this.inputColumns.TabIndex = 7;
            this.inputColumns.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.inputColumns.ValueChanged += new System.EventHandler(this.inputSize_ValueChanged);
            // 
            // gridMatrix
            // 
            this.gridMatrix.AllowUserToAddRows = false;
            this.gridMatrix.AllowUserToDeleteRows = false;
            this.gridMatrix.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridMatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMatrix.Location = new System.Drawing.Point(8, 102);
            this.gridMatrix.Name = "gridMatrix";
            this.gridMatrix.Size = new System.Drawing.Size(394, 357);
            this.gridMatrix.TabIndex = 8;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Location = new System.Drawing.Point(8, 465);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 9;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonPaste.BackColor = System.Drawing.Color.Transparent;
            this.buttonPaste.Location = new System.Drawing.Point(89, 465);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(75, 23);
            this.buttonPaste.TabIndex = 10;
            this.buttonPaste.Text = "Paste";
            this.buttonPaste.UseVisualStyleBackColor = false;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.buttonAdd.Location = new System.Drawing.Point(170, 465);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.Location = new System.Drawing.Point(251, 465);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 12;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.Location = new System.Drawing.Point(332, 465);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 13;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // groupBoxOperations
            // 
            this.groupBoxOperations.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.groupBoxOperations.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOperations.Controls.Add(this.labelPower);
            this.groupBoxOperations.Controls.Add(this.inputPower);
            this.groupBoxOperations.Controls.Add(this.buttonPower);
            this.groupBoxOperations.Controls.Add(this.buttonMax);
            this.groupBoxOperations.Controls.Add(this.buttonMin);
            this.groupBoxOperations.Controls.Add(this.labelEqual);
            this.groupBoxOperations.Controls.Add(this.comboEqual);
            this.groupBoxOperations.Controls.Add(this.buttonEqual);
            this.groupBoxOperations.Controls.Add(this.outputResult);
            this.groupBoxOperations.Controls.Add(this.gridResult);
            this.groupBoxOperations.Location = new System.Drawing.Point(634, 12);
            this.groupBoxOperations.Name = "groupBoxOperations";
            this.groupBoxOperations.Size = new System.Drawing.Size(234, 496);
            this.groupBoxOperations.TabIndex = 2;
            this.groupBoxOperations.TabStop = false;
            this.groupBoxOperations.Text = "Operations";
            // 
            // labelPower
            // 
            this.labelPower.AutoSize = true;
            this.labelPower.BackColor = System.Drawing.Color.Transparent;
            this.labelPower.Location = new System.Drawing.Point(8, 27);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(40, 13);
            this.labelPower.TabIndex = 0;
            this.labelPower.Text = "Power:";
            // 
            // inputPower
            // 
            this.inputPower.Location = new System.Drawing.Point(80, 24);
            this.inputPower.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.inputPower.Name = "inputPower";
            this.inputPower.Size = new System.Drawing.Size(60, 20);
            this.inputPower.TabIndex = 1;
            this.inputPower.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // buttonPower
            // 
            this.buttonPower.BackColor = System.Drawing.Color.Transparent;
            this.buttonPower.Location = new System.Drawing.Point(151, 22);
            this.buttonPower.Name = "buttonPower";
            this.buttonPower.Size = new System.Drawing.Size(75, 23);
            this.buttonPower.TabIndex = 2;
            this.buttonPower.Text = "Power";
            this.buttonPower.UseVisualStyleBackColor = false;
            this.buttonPower.Click += new System.EventHandler(this.buttonPower_Click);
            // 
            // buttonMax
            // 
            this.buttonMax.BackColor = System.Drawing.Color.Transparent;
            this.buttonMax.Location = new System.Drawing.Point(8, 53);
            this.buttonMax.Name = "buttonMax";
            this.buttonMax.Size = new System.Drawing.Size(75, 23);
            this.buttonMax.TabIndex = 3;
            this.buttonMax.Text = "Max";
            this.buttonMax.UseVisualStyleBackColor = false;
            this.buttonMax.Click += new System.EventHandler(this.buttonMax_Click);
            // 
            // buttonMin
            // 
            this.buttonMin.BackColor = System.Drawing.Color.Transparent;
            this.buttonMin.Location = new System.Drawing.Point(89, 53);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(75, 23);
            this.buttonMin.TabIndex = 4;
            this.buttonMin.Text = "Min";
            this.buttonMin.UseVisualStyleBackColor = false;
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            // 
            // labelEqual
            // 
            this.labelEqual.AutoSize = true;
            this.labelEqual.BackColor = System.Drawing.Color.Transparent;
            this.labelEqual.Location = new System.Drawing.Point(8, 85);
            this.labelEqual.Name = "labelEqual";
            this.labelEqual.Size = new System.Drawing.Size(49, 13);
            this.labelEqual.TabIndex = 5;
            this.labelEqual.Text = "Equal to:";
            // 
            // comboEqual
            // 
            this.comboEqual.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEqual.Location = new System.Drawing.Point(80, 82);
            this.comboEqual.Name = "comboEqual";
            this.comboEqual.Size = new System.Drawing.Size(146, 21);
            this.comboEqual.TabIndex = 6;
            // 
            // buttonEqual
            // 
            this.buttonEqual.BackColor = System.Drawing.Color.Transparent;
            this.buttonEqual.Location = new System.Drawing.Point(151, 109);
            this.buttonEqual.Name = "buttonEqual";
            this.buttonEqual.Size = new System.Drawing.Size(75, 23);
            this.buttonEqual.TabIndex = 7;
            this.buttonEqual.Text = "Compare";
            this.buttonEqual.UseVisualStyleBackColor = false;
            this.buttonEqual.Click += new System.EventHandler(this.buttonEqual_Click);
            // 
            // outputResult
            // 
            this.outputResult.AutoSize = true;
            this.outputResult.BackColor = System.Drawing.Color.Transparent;
            this.outputResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.outputResult.Location = new System.Drawing.Point(8, 141);
            this.outputResult.Name = "outputResult";
            this.outputResult.Size = new System.Drawing.Size(0, 13);
            this.outputResult.TabIndex = 8;
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            this.gridResult.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResult.Location = new System.Drawing.Point(8, 162);
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.Size = new System.Drawing.Size(218, 326);
            this.gridResult.TabIndex = 9;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 520);
            this.Controls.Add(this.groupBoxWorksheet);
            this.Controls.Add(this.groupBoxMatrix);
            this.Controls.Add(this.groupBoxOperations);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "MainWindow";
            this.Text = "Matrix Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.groupBoxWorksheet.ResumeLayout(false);
            this.groupBoxMatrix.ResumeLayout(false);
            this.groupBoxMatrix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatrix)).EndInit();
            this.groupBoxOperations.ResumeLayout(false);
            this.groupBoxOperations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DynamicLink.Controls.MyGroupBox groupBoxWorksheet;
        private DynamicLink.Controls.MyButton buttonNew;
        private DynamicLink.Controls.MyButton buttonOpen;
        private DynamicLink.Controls.MyButton buttonSave;
        private DynamicLink.Controls.MyButton buttonSaveAs;
        private DynamicLink.Controls.MyButton buttonImport;
        private ListBox listMatrices;
        private DynamicLink.Controls.MyGroupBox groupBoxMatrix;
        private Label labelName;
        private TextBox inputName;
        private Label labelDescription;
        private TextBox inputDescription;
        private Label labelRows;
        private NumericUpDown inputRows;
        private Label labelColumns;
        private NumericUpDown inputColumns;
        private DataGridView gridMatrix;
        private DynamicLink.Controls.MyButton buttonCopy;
        private DynamicLink.Controls.MyButton buttonPaste;
        private DynamicLink.Controls.MyButton buttonAdd;
        private DynamicLink.Controls.MyButton buttonUpdate;
        private DynamicLink.Controls.MyButton buttonDelete;
        private DynamicLink.Controls.MyGroupBox groupBoxOperations;
        private Label labelPower;
        private NumericUpDown inputPower;
        private DynamicLink.Controls.MyButton buttonPower;
        private DynamicLink.Controls.MyButton buttonMax;
        private DynamicLink.Controls.MyButton buttonMin;
        private Label labelEqual;
        private ComboBox comboEqual;
        private DynamicLink.Controls.MyButton buttonEqual;
        private Label outputResult;
        private DataGridView gridResult;
    }
}
