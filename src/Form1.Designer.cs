using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Together_Chg_Server
{
    public partial class Form1 : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox Txt_old;
        private TextBox Txt_new;
        private Label Label1;
        private Label Label2;
        private Button cmd_Change;
        private Label Label3;
        private FolderBrowserDialog FolderBrowserDialog1;
        private TextBox Txt_path;
        private ListBox ListBox1;
        private Button Button1;
        private Label Label4;
        private Button Button2;
        private CheckBox CheckBox1;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Txt_old = new TextBox();
            Txt_new = new TextBox();
            Label1 = new Label();
            Label2 = new Label();
            cmd_Change = new Button();
            Label3 = new Label();
            FolderBrowserDialog1 = new FolderBrowserDialog();
            Txt_path = new TextBox();
            ListBox1 = new ListBox();
            Button1 = new Button();
            Label4 = new Label();
            Button2 = new Button();
            CheckBox1 = new CheckBox();
            SuspendLayout();
            // 
            // Txt_old
            // 
            Txt_old.Location = new System.Drawing.Point(14, 80);
            Txt_old.Margin = new Padding(4, 2, 4, 2);
            Txt_old.Name = "Txt_old";
            Txt_old.Size = new System.Drawing.Size(284, 20);
            Txt_old.TabIndex = 0;
            // 
            // Txt_new
            // 
            Txt_new.Location = new System.Drawing.Point(14, 128);
            Txt_new.Margin = new Padding(4, 2, 4, 2);
            Txt_new.Name = "Txt_new";
            Txt_new.Size = new System.Drawing.Size(284, 20);
            Txt_new.TabIndex = 1;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(14, 58);
            Label1.Margin = new Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(62, 14);
            Label1.TabIndex = 2;
            Label1.Text = "Old Server:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(14, 112);
            Label2.Margin = new Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(69, 14);
            Label2.TabIndex = 3;
            Label2.Text = "New Server:";
            // 
            // cmd_Change
            // 
            cmd_Change.Enabled = false;
            cmd_Change.Location = new System.Drawing.Point(448, 371);
            cmd_Change.Margin = new Padding(4, 2, 4, 2);
            cmd_Change.Name = "cmd_Change";
            cmd_Change.Size = new System.Drawing.Size(70, 24);
            cmd_Change.TabIndex = 4;
            cmd_Change.Text = "Change";
            cmd_Change.UseVisualStyleBackColor = true;
            cmd_Change.Click += cmd_Change_Click;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(14, 10);
            Label3.Margin = new Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(79, 14);
            Label3.TabIndex = 5;
            Label3.Text = "Path to Project:";
            // 
            // FolderBrowserDialog1
            // 
            FolderBrowserDialog1.SelectedPath = "c:\\Borland";
            // 
            // Txt_path
            // 
            Txt_path.Location = new System.Drawing.Point(14, 28);
            Txt_path.Margin = new Padding(4, 2, 4, 2);
            Txt_path.Name = "Txt_path";
            Txt_path.Size = new System.Drawing.Size(504, 20);
            Txt_path.TabIndex = 6;
            // 
            // ListBox1
            // 
            ListBox1.Enabled = false;
            ListBox1.FormattingEnabled = true;
            ListBox1.ItemHeight = 14;
            ListBox1.Location = new System.Drawing.Point(14, 192);
            ListBox1.Margin = new Padding(4, 2, 4, 2);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new System.Drawing.Size(504, 172);
            ListBox1.TabIndex = 7;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(444, 52);
            Button1.Margin = new Padding(4, 2, 4, 2);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(74, 22);
            Button1.TabIndex = 8;
            Button1.Text = "Browse";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += Button1_Click;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(14, 172);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(81, 14);
            Label4.TabIndex = 9;
            Label4.Text = "Files to Update:";
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(374, 124);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(144, 24);
            Button2.TabIndex = 10;
            Button2.Text = "Change All files in Project";
            Button2.UseVisualStyleBackColor = true;
            Button2.Click += Button2_Click;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new System.Drawing.Point(374, 154);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new System.Drawing.Size(140, 18);
            CheckBox1.TabIndex = 11;
            CheckBox1.Text = "Change model files only";
            CheckBox1.UseVisualStyleBackColor = true;
            CheckBox1.CheckedChanged += CheckBox1_CheckedChanged;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 14.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(532, 406);
            Controls.Add(CheckBox1);
            Controls.Add(Button2);
            Controls.Add(Label4);
            Controls.Add(Button1);
            Controls.Add(ListBox1);
            Controls.Add(Txt_path);
            Controls.Add(Label3);
            Controls.Add(cmd_Change);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(Txt_new);
            Controls.Add(Txt_old);
            Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(4, 2, 4, 2);
            MaximumSize = new System.Drawing.Size(540, 440);
            MinimumSize = new System.Drawing.Size(324, 440);
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Together CaliberRM Server Reference";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
