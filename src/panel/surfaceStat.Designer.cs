namespace renvofen.micaps3.panel
{
    partial class surfaceStat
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonG21 = new System.Windows.Forms.RadioButton();
            this.radioButtonG22 = new System.Windows.Forms.RadioButton();
            this.radioButtonG23 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "省份";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(60, 12);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 20);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonG21);
            this.groupBox1.Controls.Add(this.radioButtonG22);
            this.groupBox1.Controls.Add(this.radioButtonG23);
            this.groupBox1.Location = new System.Drawing.Point(12, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 48);
            this.groupBox1.Text = "条件";
            // 
            // radioButtonG21
            // 
            this.radioButtonG21.Checked = true;
            this.radioButtonG21.Location = new System.Drawing.Point(10, 18);
            this.radioButtonG21.Name = "radioButtonG21";
            this.radioButtonG21.Size = new System.Drawing.Size(55, 22);
            this.radioButtonG21.Text = ">=";
            // 
            // radioButtonG22
            // 
            this.radioButtonG22.Location = new System.Drawing.Point(70, 18);
            this.radioButtonG22.Name = "radioButtonG22";
            this.radioButtonG22.Size = new System.Drawing.Size(55, 22);
            this.radioButtonG22.Text = "=";
            // 
            // radioButtonG23
            // 
            this.radioButtonG23.Location = new System.Drawing.Point(130, 18);
            this.radioButtonG23.Name = "radioButtonG23";
            this.radioButtonG23.Size = new System.Drawing.Size(55, 22);
            this.radioButtonG23.Text = "<=";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton5);
            this.groupBox2.Location = new System.Drawing.Point(12, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 96);
            this.groupBox2.Text = "要素";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 22);
            this.radioButton1.Text = "6小时降水";
            // 
            // radioButton2
            // 
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(105, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(90, 22);
            this.radioButton2.Text = "温度";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(10, 42);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(90, 22);
            this.radioButton3.Text = "风速";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(105, 42);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(90, 22);
            this.radioButton4.Text = "能见度";
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(10, 66);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(90, 22);
            this.radioButton5.Text = "天气现象";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 201);
            this.label2.Name = "label2";
            this.label2.Text = "阈值";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(60, 198);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(140, 197);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.Text = "统计";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 233);
            this.label3.Name = "label3";
            this.label3.Text = "站数";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(60, 230);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(70, 21);
            // 
            // surfaceStat
            // 
            this.ClientSize = new System.Drawing.Size(222, 264);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "surfaceStat";
            this.Text = "地面要素统计";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.surfaceStat_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButtonG21;
        public System.Windows.Forms.RadioButton radioButtonG22;
        public System.Windows.Forms.RadioButton radioButtonG23;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox2;
    }
}
