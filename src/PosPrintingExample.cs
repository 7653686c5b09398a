/*
 * Builds the settings window: InitializeComponent creates the controls, positions them, nests the
 * print-command controls in bgPrint inside groupBox1, and attaches Click, TextChanged and Load
 * events to the form's handlers. bgPrint and bZakoncz start disabled, so formatting commands
 * become reachable only after bStart_Click enables them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PosPrintingHelper
{
    public partial class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases components only on an explicit dispose (disposing true), not from a finalizer;
        /// base.Dispose runs in both cases.
        /// </summary>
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tDrukarka = new System.Windows.Forms.TextBox();
            this.bWybDrukarka = new System.Windows.Forms.Button();
            this.tLogo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bWybPlik = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bgPrint = new System.Windows.Forms.GroupBox();
            this.bTab = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.nudEanW = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudEanH = new System.Windows.Forms.NumericUpDown();
            this.cbSubText = new System.Windows.Forms.CheckBox();
            this.cbCheckSum = new System.Windows.Forms.CheckBox();
            this.bBarCode = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbCode39 = new System.Windows.Forms.RadioButton();
            this.rbEan = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.nudSzer = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudWys = new System.Windows.Forms.NumericUpDown();
            this.bPrintLine = new System.Windows.Forms.Button();
            this.bReverse = new System.Windows.Forms.Button();
            this.bUnderline = new System.Windows.Forms.Button();
            this.bEmp = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.bRight = new System.Windows.Forms.Button();
            this.bCenter = new System.Windows.Forms.Button();
            this.bLeft = new System.Windows.Forms.Button();
            this.bFontB = new System.Windows.Forms.Button();
            this.bFontA = new System.Windows.Forms.Button();
            this.bLogo = new System.Windows.Forms.Button();
            this.bZakoncz = new System.Windows.Forms.Button();
            this.bStart = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.bgPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEanW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEanH)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWys)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 75);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(159, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Test Drukarki PLIK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(252, 75);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Test HELLO";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Drukarka Bonowa";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tDrukarka
            // 
            this.tDrukarka.Location = new System.Drawing.Point(120, 23);
            this.tDrukarka.Name = "tDrukarka";
            this.tDrukarka.Size = new System.Drawing.Size(225, 20);
            this.tDrukarka.TabIndex = 3;
            this.tDrukarka.TextChanged += new System.EventHandler(this.tDrukarka_TextChanged);
            // 
            // bWybDrukarka
            // 
            this.bWybDrukarka.Location = new System.Drawing.Point(351, 21);
            this.bWybDrukarka.Name = "bWybDrukarka";
            this.bWybDrukarka.Size = new System.Drawing.Size(39, 23);
            this.bWybDrukarka.TabIndex = 4;
            this.bWybDrukarka.Text = "...";
            this.bWybDrukarka.UseVisualStyleBackColor = true;
            this.bWybDrukarka.Click += new System.EventHandler(this.bWybDrukarka_Click);
            // 
            // tLogo
            // 
            this.tLogo.Location = new System.Drawing.Point(120, 49);
            this.tLogo.Name = "tLogo";
            this.tLogo.Size = new System.Drawing.Size(225, 20);
            this.tLogo.TabIndex = 6;
            this.tLogo.TextChanged += new System.EventHandler(this.tLogo_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Logo ścieżka";
            // 
            // bWybPlik
            // 
            this.bWybPlik.Location = new System.Drawing.Point(351, 47);
            this.bWybPlik.Name = "bWybPlik";
            this.bWybPlik.Size = new System.Drawing.Size(39, 23);
            this.bWybPlik.TabIndex = 7;
            this.bWybPlik.Text = "...";
            this.bWybPlik.UseVisualStyleBackColor = true;
            this.bWybPlik.Click += new System.EventHandler(this.bWybPlik_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.bgPrint);
            this.groupBox1.Controls.Add(this.bZakoncz);
            this.groupBox1.Controls.Add(this.bStart);
            this.groupBox1.Location = new System.Drawing.Point(13, 121);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 234);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 191);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(550, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // bgPrint
            // 
            this.bgPrint.Controls.Add(this.bTab);
            this.bgPrint.Controls.Add(this.label5);
            this.bgPrint.Controls.Add(this.nudEanW);
            this.bgPrint.Controls.Add(this.label6);
            this.bgPrint.Controls.Add(this.nudEanH);
            this.bgPrint.Controls.Add(this.cbSubText);
            this.bgPrint.Controls.Add(this.cbCheckSum);
            this.bgPrint.Controls.Add(this.bBarCode);
            this.bgPrint.Controls.Add(this.groupBox2);
            this.bgPrint.Controls.Add(this.label4);
            this.bgPrint.Controls.Add(this.nudSzer);
            this.bgPrint.Controls.Add(this.label3);
            this.bgPrint.Controls.Add(this.nudWys);
            this.bgPrint.Controls.Add(this.bPrintLine);
            this.bgPrint.Controls.Add(this.bReverse);
            this.bgPrint.Controls.Add(this.bUnderline);
            this.bgPrint.Controls.Add(this.bEmp);
            this.bgPrint.Controls.Add(this.button3);
            this.bgPrint.Controls.Add(this.bRight);
            this.bgPrint.Controls.Add(this.bCenter);
            this.bgPrint.Controls.Add(this.bLeft);
            this.bgPrint.Controls.Add(this.bFontB);
            this.bgPrint.Controls.Add(this.bFontA);
            this.bgPrint.Controls.Add(this.bLogo);
            this.bgPrint.Enabled = false;
            this.bgPrint.Location = new System.Drawing.Point(141, 16);
            this.bgPrint.Name = "bgPrint";
            this.bgPrint.Size = new System.Drawing.Size(415, 166);
            this.bgPrint.TabIndex = 3;
            this.bgPrint.TabStop = false;
            this.bgPrint.Text = "drukuj";
            // 
            // bTab
            // 
            this.bTab.Location = new System.Drawing.Point(6, 77);
            this.bTab.Name = "bTab";
            this.bTab.Size = new System.Drawing.Size(60, 23);
            this.bTab.TabIndex = 27;
            this.bTab.Text = "tab";
            this.bTab.UseVisualStyleBackColor = true;
            this.bTab.Click += new System.EventHandler(this.bTab_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(253, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "szer";
            // 
            // nudEanW
            // 
            this.nudEanW.Location = new System.Drawing.Point(284, 109);
            this.nudEanW.Name = "nudEanW";
            this.nudEanW.Size = new System.Drawing.Size(41, 20);
            this.nudEanW.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(253, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "wys";
            // 
            // nudEanH
            // 
            this.nudEanH.Location = new System.Drawing.Point(284, 131);
            this.nudEanH.Name = "nudEanH";
            this.nudEanH.Size = new System.Drawing.Size(41, 20);
            this.nudEanH.TabIndex = 23;
            // 
            // cbSubText
            // 
            this.cbSubText.AutoSize = true;
            this.cbSubText.Location = new System.Drawing.Point(152, 131);
            this.cbSubText.Name = "cbSubText";
            this.cbSubText.Size = new System.Drawing.Size(105, 17);
            this.cbSubText.TabIndex = 22;
            this.cbSubText.Text = "TekstPodKodem";
            this.cbSubText.UseVisualStyleBackColor = true;
            // 
            // cbCheckSum
            // 
            this.cbCheckSum.AutoSize = true;
            this.cbCheckSum.Location = new System.Drawing.Point(152, 115);
            this.cbCheckSum.Name = "cbCheckSum";
            this.cbCheckSum.Size = new System.Drawing.Size(77, 17);
            this.cbCheckSum.TabIndex = 21;
            this.cbCheckSum.Text = "checkSum";
            this.cbCheckSum.UseVisualStyleBackColor = true;
            // 
            // bBarCode
            // 
            this.bBarCode.Location = new System.Drawing.Point(334, 109);
            this.bBarCode.Name = "bBarCode";
            this.bBarCode.Size = new System.Drawing.Size(75, 42);
            this.bBarCode.TabIndex = 20;
            this.bBarCode.Text = "Bar Code";
            this.bBarCode.UseVisualStyleBackColor = true;
            this.bBarCode.Click += new System.EventHandler(this.bBarCode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbCode39);
            this.groupBox2.Controls.Add(this.rbEan);
            this.groupBox2.Location = new System.Drawing.Point(8, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(138, 42);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bar Code";
            // 
            // rbCode39
            // 
            this.rbCode39.AutoSize = true;
            this.rbCode39.Location = new System.Drawing.Point(68, 19);
            this.rbCode39.Name = "rbCode39";
            this.rbCode39.Size = new System.Drawing.Size(62, 17);
            this.rbCode39.TabIndex = 1;
            this.rbCode39.TabStop = true;
            this.rbCode39.Text = "Code39";
            this.rbCode39.UseVisualStyleBackColor = true;
            // 
            // rbEan
            // 
            this.rbEan.AutoSize = true;
            this.rbEan.Location = new System.Drawing.Point(6, 19);
            this.rbEan.Name = "rbEan";
            this.rbEan.Size = new System.Drawing.Size(59, 17);
            this.rbEan.TabIndex = 0;
            this.rbEan.TabStop = true;
            this.rbEan.Text = "EAN13";
            this.rbEan.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(324, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "szer";
            // 
            // nudSzer
            // 
            this.nudSzer.Location = new System.Drawing.Point(355, 49);
            this.nudSzer.Name = "nudSzer";
            this.nudSzer.Size = new System.Drawing.Size(41, 20);
            this.nudSzer.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(324, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "wys";
            // 
            // nudWys
            // 
            this.nudWys.Location = new System.Drawing.Point(355, 80);
            this.nudWys.Name = "nudWys";
            this.nudWys.Size = new System.Drawing.Size(41, 20);
            this.nudWys.TabIndex = 15;
            // 
            // bPrintLine
            // 
            this.bPrintLine.Location = new System.Drawing.Point(72, 77);
            this.bPrintLine.Name = "bPrintLine";
            this.bPrintLine.Size = new System.Drawing.Size(66, 23);
            this.bPrintLine.TabIndex = 14;
            this.bPrintLine.Text = "linie";
            this.bPrintLine.UseVisualStyleBackColor = true;
            this.bPrintLine.Click += new System.EventHandler(this.bPrintLine_Click);
            // 
            // bReverse
            // 
            this.bReverse.Location = new System.Drawing.Point(214, 77);
            this.bReverse.Name = "bReverse";
            this.bReverse.Size = new System.Drawing.Size(77, 23);
            this.bReverse.TabIndex = 13;
            this.bReverse.Text = "Revers";
            this.bReverse.UseVisualStyleBackColor = true;
            this.bReverse.Click += new System.EventHandler(this.bReverse_Click);
            // 
            // bUnderline
            // 
            this.bUnderline.Location = new System.Drawing.Point(214, 48);
            this.bUnderline.Name = "bUnderline";
            this.bUnderline.Size = new System.Drawing.Size(77, 23);
            this.bUnderline.TabIndex = 12;
            this.bUnderline.Text = "Podkreślenie";
            this.bUnderline.UseVisualStyleBackColor = true;
            this.bUnderline.Click += new System.EventHandler(this.bUnderline_Click);
            // 
            // bEmp
            // 
            this.bEmp.Location = new System.Drawing.Point(214, 19);
            this.bEmp.Name = "bEmp";
            this.bEmp.Size = new System.Drawing.Size(77, 23);
            this.bEmp.TabIndex = 11;
            this.bEmp.Text = "wyróżnienie";
            this.bEmp.UseVisualStyleBackColor = true;
            this.bEmp.Click += new System.EventHandler(this.bEmp_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(327, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(69, 23);
            this.button3.TabIndex = 10;
            this.button3.Text = "rozmiar";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // bRight
            // 
            this.bRight.Location = new System.Drawing.Point(144, 77);
            this.bRight.Name = "bRight";
            this.bRight.Size = new System.Drawing.Size(64, 23);
            this.bRight.TabIndex = 7;
            this.bRight.Text = "do prawej";
            this.bRight.UseVisualStyleBackColor = true;
            this.bRight.Click += new System.EventHandler(this.bRight_Click);
            // 
            // bCenter
            // 
            this.bCenter.Location = new System.Drawing.Point(144, 48);
            this.bCenter.Name = "bCenter";
            this.bCenter.Size = new System.Drawing.Size(64, 23);
            this.bCenter.TabIndex = 6;
            this.bCenter.Text = "do środka";
            this.bCenter.UseVisualStyleBackColor = true;
            this.bCenter.Click += new System.EventHandler(this.bCenter_Click);
            // 
            // bLeft
            // 
            this.bLeft.Location = new System.Drawing.Point(144, 19);
            this.bLeft.Name = "bLeft";
            this.bLeft.Size = new System.Drawing.Size(64, 23);
            this.bLeft.TabIndex = 5;
            this.bLeft.Text = "do lewej";
            this.bLeft.UseVisualStyleBackColor = true;
            this.bLeft.Click += new System.EventHandler(this.bLeft_Click);
            // 
            // bFontB
            // 
            this.bFontB.Location = new System.Drawing.Point(72, 48);
            this.bFontB.Name = "bFontB";
            this.bFontB.Size = new System.Drawing.Size(66, 23);
            this.bFontB.TabIndex = 4;
            this.bFontB.Text = "CzcionkaB";
            this.bFontB.UseVisualStyleBackColor = true;
            this.bFontB.Click += new System.EventHandler(this.bFontB_Click);
            // 
            // bFontA
            // 
            this.bFontA.Location = new System.Drawing.Point(72, 19);
            this.bFontA.Name = "bFontA";
            this.bFontA.Size = new System.Drawing.Size(66, 23);
            this.bFontA.TabIndex = 3;
            this.bFontA.Text = "CzcionkaA";
            this.bFontA.UseVisualStyleBackColor = true;
            this.bFontA.Click += new System.EventHandler(this.bFontA_Click);
            // 
            // bLogo
            // 
            this.bLogo.Location = new System.Drawing.Point(6, 19);
            this.bLogo.Name = "bLogo";
            this.bLogo.Size = new System.Drawing.Size(60, 23);
            this.bLogo.TabIndex = 2;
            this.bLogo.Text = "Logo";
            this.bLogo.UseVisualStyleBackColor = true;
            this.bLogo.Click += new System.EventHandler(this.bLogo_Click);
            // 
            // bZakoncz
            // 
            this.bZakoncz.Enabled = false;
            this.bZakoncz.Location = new System.Drawing.Point(17, 48);
            this.bZakoncz.Name = "bZakoncz";
            this.bZakoncz.Size = new System.Drawing.Size(107, 23);
            this.bZakoncz.TabIndex = 1;
            this.bZakoncz.Text = "Zakończ wydruk";
            this.bZakoncz.UseVisualStyleBackColor = true;
            this.bZakoncz.Click += new System.EventHandler(this.bZakoncz_Click);
            // 
            // bStart
            // 
            this.bStart.Location = new System.Drawing.Point(17, 19);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(107, 23);
            this.bStart.TabIndex = 0;
            this.bStart.Text = "Rozpocznij Wydruk";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(475, 26);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 9;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 367);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bWybPlik);
            this.Controls.Add(this.tLogo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bWybDrukarka);
            this.Controls.Add(this.tDrukarka);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Ustawienia";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.bgPrint.ResumeLayout(false);
            this.bgPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEanW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEanH)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button button1;
        private Button button2;
        private Label label1;
        private TextBox tDrukarka;
        private Button bWybDrukarka;
        private TextBox tLogo;
        private Label label2;
        private Button bWybPlik;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox1;
        /// <summary>
        /// Contains all formatting, barcode and size controls, so setting its Enabled in
        /// bStart_Click and bZakoncz_Click switches them together.
        /// </summary>
        private GroupBox bgPrint;
        private Button bReverse;
        private Button bUnderline;
        private Button bEmp;
        private Button button3;
        private Button bRight;
        private Button bCenter;
        private Button bLeft;
        private Button bFontB;
        private Button bFontA;
        private Button bLogo;
        private Button bZakoncz;
        private Button bStart;
        private Button bPrintLine;
        private TextBox textBox1;
        private Label label4;
        private NumericUpDown nudSzer;
        private Label label3;
        private NumericUpDown nudWys;
        private GroupBox groupBox2;
        private RadioButton rbCode39;
        private RadioButton rbEan;
        private Button bBarCode;
        private CheckBox cbCheckSum;
        private Label label5;
        /// <summary>
        /// Bar width passed to printBarCode for both EAN and Code39.
        /// </summary>
        private NumericUpDown nudEanW;
        private Label label6;
        private NumericUpDown nudEanH;
        private CheckBox cbSubText;
        private Button bTab;
        private Button button4;
    }
}
