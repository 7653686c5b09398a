using System;
using System.Windows.Forms;

namespace PosPrintingHelper
{
    public partial class Form1 : Form
    {

        public Form1()
        {
            InitializeComponent();
        }




        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();

            if (DialogResult.OK == o.ShowDialog(this))
            {
                PrintDialog p = new PrintDialog();
                p.PrinterSettings = new System.Drawing.Printing.PrinterSettings();

                if (DialogResult.OK == p.ShowDialog(this))
                {
                    RawPrinterHelper.SendFileToPrinter(p.PrinterSettings.PrinterName, o.FileName, 1);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            PosPrinterEngine.Print(tDrukarka.Text, PosPrinterHelper.GetDocument());
        }



        private void bWybPlik_Click(object sender, EventArgs e)
        {
            tLogo.Text = pytajOplik(tLogo.Text, "bmp");
        }

        private void bWybDrukarka_Click(object sender, EventArgs e)
        {
            PrintDialog p = new PrintDialog();
            p.PrinterSettings = new System.Drawing.Printing.PrinterSettings();

            if (DialogResult.OK == p.ShowDialog(this))
            {
                tDrukarka.Text = p.PrinterSettings.PrinterName;
            }
        }

        private void tDrukarka_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.PrinterName = this.tDrukarka.Text;
            Properties.Settings.Default.Save();
        }

        private void tLogo_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.LogoPath = tLogo.Text;
            Properties.Settings.Default.Save();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            tLogo.Text = Properties.Settings.Default.LogoPath;
            tDrukarka.Text = Properties.Settings.Default.PrinterName;
        }

        public static string pytajOplik(string fileName, string extension)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.CheckFileExists = false;
            o.FileName = fileName;
            o.Filter = "pliki " + extension + " (*." + extension + ")|*." + extension;
            o.ShowDialog();
            fileName = o.FileName;
            return fileName;
        }

        private void bZakoncz_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.finishPrintotsPrepare();
            bStart.Enabled = true;
            bZakoncz.Enabled = false;
            bgPrint.Enabled = false;

        }

        private void bStart_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.startPrintotsPrepare();
            bStart.Enabled = false;
            bZakoncz.Enabled = true;
            bgPrint.Enabled = true;
        }

        private void bLogo_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printLogo();
        }

        private void bFontA_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.setFontA();
        }

        private void bFontB_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.setFontB();
        }

        private void bPrintLine_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printLine(textBox1.Text);
        }

        private void bLeft_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.alignLeft();
        }

        private void bCenter_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.alignCenter();
        }

        private void bRight_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.alignRight();
        }

        private void bEmp_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printEmphasized(textBox1.Text);
        }

        private void bUnderline_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printUnderline(textBox1.Text);
        }

        private void bReverse_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printReverse(textBox1.Text);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            PosPrinterHelper.setSize((int)nudSzer.Value, (int)nudWys.Value);
        }

        private void bBarCode_Click(object sender, EventArgs e)
        {
            int i = textBox1.Text.Trim().Length;
            string s = textBox1.Text.Trim();

            if (rbEan.Checked)
            {
                if (i > 13 || i < 12)
                {
                    MessageBox.Show("Nie właściwa długość kodu. musi być 12 lub 13 cyfr");
                }
                else
                {
                    PosPrinterHelper.printBarCode((int)nudEanW.Value, (int)nudEanH.Value, 0x02, s, cbSubText.Checked);
                }
            }

            if (rbCode39.Checked)
            {
                if (cbCheckSum.Checked)
                {
                    s += PosPrinterHelper.ValidateMod43(s);
                }

                PosPrinterHelper.printBarCode((int)nudEanW.Value, (int)nudEanH.Value, 0x04, s, cbSubText.Checked);
            }
        }

        private void bTab_Click(object sender, EventArgs e)
        {
            PosPrinterHelper.printTab();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
