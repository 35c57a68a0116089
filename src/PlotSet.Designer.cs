namespace renvofen.micaps3
{
    partial class PlotSet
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.checkBox1);
            this.flowLayoutPanel1.Controls.Add(this.checkBox2);
            this.flowLayoutPanel1.Controls.Add(this.checkBox3);
            this.flowLayoutPanel1.Controls.Add(this.checkBox4);
            this.flowLayoutPanel1.Controls.Add(this.checkBox5);
            this.flowLayoutPanel1.Controls.Add(this.checkBox6);
            this.flowLayoutPanel1.Controls.Add(this.checkBox7);
            this.flowLayoutPanel1.Controls.Add(this.checkBox8);
            this.flowLayoutPanel1.Controls.Add(this.checkBox9);
            this.flowLayoutPanel1.Controls.Add(this.checkBox10);
            this.flowLayoutPanel1.Controls.Add(this.checkBox11);
            this.flowLayoutPanel1.Controls.Add(this.checkBox12);
            this.flowLayoutPanel1.Controls.Add(this.checkBox13);
            this.flowLayoutPanel1.Controls.Add(this.checkBox14);
            this.flowLayoutPanel1.Controls.Add(this.checkBox15);
            this.flowLayoutPanel1.Controls.Add(this.checkBox16);
            this.flowLayoutPanel1.Controls.Add(this.checkBox17);
            this.flowLayoutPanel1.Controls.Add(this.checkBox18);
            this.flowLayoutPanel1.Controls.Add(this.checkBox19);
            this.flowLayoutPanel1.Controls.Add(this.checkBox20);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(424, 140);
            // 
            // checkBox1
            // 
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 22);
            this.checkBox1.Text = "站号";
            // 
            // checkBox2
            // 
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(100, 22);
            this.checkBox2.Text = "气压";
            // 
            // checkBox3
            // 
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(100, 22);
            this.checkBox3.Text = "温度";
            // 
            // checkBox4
            // 
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(100, 22);
            this.checkBox4.Text = "露点";
            // 
            // checkBox5
            // 
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(100, 22);
            this.checkBox5.Text = "变压";
            // 
            // checkBox6
            // 
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(100, 22);
            this.checkBox6.Text = "风";
            // 
            // checkBox7
            // 
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(100, 22);
            this.checkBox7.Text = "能见度";
            // 
            // checkBox8
            // 
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(100, 22);
            this.checkBox8.Text = "总云量";
            // 
            // checkBox9
            // 
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(100, 22);
            this.checkBox9.Text = "低云量";
            // 
            // checkBox10
            // 
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(100, 22);
            this.checkBox10.Text = "低云高";
            // 
            // checkBox11
            // 
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(100, 22);
            this.checkBox11.Text = "低云状";
            // 
            // checkBox12
            // 
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(100, 22);
            this.checkBox12.Text = "中云状";
            // 
            // checkBox13
            // 
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(100, 22);
            this.checkBox13.Text = "高云状";
            // 
            // checkBox14
            // 
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(100, 22);
            this.checkBox14.Text = "现在天气";
            // 
            // checkBox15
            // 
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(100, 22);
            this.checkBox15.Text = "过去天气1";
            // 
            // checkBox16
            // 
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(100, 22);
            this.checkBox16.Text = "过去天气2";
            // 
            // checkBox17
            // 
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(100, 22);
            this.checkBox17.Text = "六小时降水";
            // 
            // checkBox18
            // 
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(100, 22);
            this.checkBox18.Text = "日变温";
            // 
            // checkBox19
            // 
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(100, 22);
            this.checkBox19.Text = "日变压";
            // 
            // checkBox20
            // 
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(100, 22);
            this.checkBox20.Text = "强天气";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(270, 162);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(361, 162);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "取消";
            // 
            // PlotSet
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(448, 197);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlotSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "填图要素设置";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
