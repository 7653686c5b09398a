/*
 * Tests the receipt helpers end to end by printing to a CUPS queue and reading back what its jobs
 * append to one spool file. Each print test wraps its calls in Printed, which notes the file's
 * length first and returns only the bytes added after it. The tests then compare those bytes with
 * ESC/POS commands built by Bajty. Settings.Default is shared, so the logo and window tests set
 * the values they need themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PosPrintingHelper;
using PosPrintingHelper.Properties;
using Xunit;

// PosPrinterHelper keeps one static job buffer and all jobs land in one file: the tests are in one
// class, so they run one after another.
public class PosPrintingHelperTests
{
    // The stand-in receipt printer that stubs/setup adds to CUPS, and the file its jobs land in.
    const string Drukarka = "POS58";
    /// <summary>
    /// Printed reads this file from the length it had before the call, so earlier jobs in it never
    /// affect a test.
    /// </summary>
    const string Wydruk = "/var/spool/posprinter/POS58.bin";

    // What RenderLogo gives for the logo of Logo(): dark pixels at (0, 0), (1, 9) and (2, 25).
    static readonly byte[] LogoBajty = Bajty(27, '3', 24,
        27, '*', 33, 3, 0, 0x80, 0, 0, 0, 0x40, 0, 0, 0, 0, 10,
        27, '*', 33, 3, 0, 0, 0, 0, 0, 0, 0, 0x40, 0, 0, 10,
        27, '3', 30);

    [Fact]
    public void ValidateMod43_GivesTheCheckCharacter()
    {
        // Each expected value is the Code 39 mod-43 check character. For CODE39 the values
        // 12+24+13+14+3+9 sum to 75, and 75 mod 43 is 32, which is W. For Z7 the sum is 35+7=42,
        // the last character, %.
        Assert.Equal("W", PosPrinterHelper.ValidateMod43("CODE39"));
        Assert.Equal("S", PosPrinterHelper.ValidateMod43("Z-"));
        Assert.Equal("T", PosPrinterHelper.ValidateMod43(" $/+"));
        Assert.Equal("%", PosPrinterHelper.ValidateMod43("Z7"));
    }

    [Fact]
    public void Receipt_ArrivesAsOneJob()
    {
        byte[] wydruk = Printed(() =>
        {
            PosPrinterHelper.startPrintotsPrepare(Drukarka);
            PosPrinterHelper.printLine("Zażółć gęślą jaźń ĄĆĘŁŃÓŚŹŻ");
            PosPrinterHelper.setReverse();
            PosPrinterHelper.setFontB();
            PosPrinterHelper.alignRight();
            // The resulting byte, 17, is 0x11: one in each nibble of the size byte.
            PosPrinterHelper.setSize(1, 1);
            PosPrinterHelper.printTab();
            PosPrinterHelper.resetSize();
            PosPrinterHelper.printDoubleStrike("x");
            PosPrinterHelper.printDivider();
            PosPrinterHelper.finishPrintotsPrepare();
        });

        // The Polish letters arrive as their ASCII letters. The job opens with ESC @ and ends with
        // GS V 66 3. The divider is wrapped in centre alignment and a return to left.
        Assert.Equal(Bajty(27, '@', "Zazolc gesla jazn ACELNOSZZ\n", 29, 'B', 1, 27, 'M', 1, 27, 'a', 2,
            29, '!', 17, 9, 29, '!', 0, 27, 'G', 1, "x\n", 27, 'G', 0,
            27, 'a', 1, "------------------------------\n", 27, 'a', 0, 29, 'V', 66, 3), wydruk);
    }

    [Fact]
    public void Logo_PrintsItsBands_AndIsLeftOutWhenMissing()
    {
        Settings.Default.LogoPath = Logo();
        // Each band is ESC * 33 with three columns of three bytes, with the top pixel in the high
        // bit. The pixel at (0, 0) gives 0x80 in column 0. The pixel at (1, 9) falls in column 1's
        // second byte as 0x40. The pixel at (2, 25) is row 1 of the second band, so it gives 0x40
        // in column 2. ESC 3 24 makes the bands meet, and ESC 3 30 follows them.
        Assert.Equal(Bajty(27, '@').Concat(LogoBajty).Concat(Bajty(29, 'V', 66, 3)), PrintedLogo());

        Settings.Default.LogoPath = Path.Combine(Path.GetTempPath(), "brak.bmp");
        // With no file at the path, only the init and the cut are sent.
        Assert.Equal(Bajty(27, '@', 29, 'V', 66, 3), PrintedLogo());
    }

    static byte[] PrintedLogo()
    {
        return Printed(() =>
        {
            PosPrinterHelper.startPrintotsPrepare(Drukarka);
            PosPrinterHelper.printLogo();
            PosPrinterHelper.finishPrintotsPrepare();
        });
    }

    [Fact]
    public void BarCodes_Ean13WithText_AndCode39WithCheckCharacter()
    {
        byte[] wydruk = Printed(() =>
        {
            PosPrinterHelper.startPrintotsPrepare(Drukarka);
            PosPrinterHelper.printBarCode(2, 80, 2, "590123412345", true);
            PosPrinterHelper.printBarCode(4, "CODE39" + PosPrinterHelper.ValidateMod43("CODE39"), false);
            PosPrinterHelper.finishPrintotsPrepare();
        });

        // The first code, with height 80, width 2 and text on, repeats its digits as a line after
        // the NUL-terminated data. The short overload gets height 70, width 3 and no text line.
        Assert.Equal(Bajty(27, '@',
            27, 'a', 1, 29, 'h', 80, 29, 'w', 2, 29, 'k', 2, "590123412345", 0, "590123412345\n",
            27, 'a', 1, 29, 'h', 70, 29, 'w', 3, 29, 'k', 4, "CODE39W", 0,
            29, 'V', 66, 3), wydruk);
    }

    [Fact]
    public void SendFileToPrinter_SendsTheFileUnchanged()
    {
        byte[] plik = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
        string sciezka = Path.GetTempFileName();
        File.WriteAllBytes(sciezka, plik);

        Assert.Equal(plik, Printed(() => RawPrinterHelper.SendFileToPrinter(Drukarka, sciezka, 1)));
    }

    [Fact]
    public void Print_ToAnUnknownPrinter_Throws()
    {
        var e = Assert.Throws<Win32Exception>(() => PosPrinterEngine.Print("BrakTakiejDrukarki", new byte[] { 1 }));
        // 1801 is the Win32 error code for an invalid printer name.
        Assert.Equal(1801, e.NativeErrorCode);
    }

    [Fact]
    public void Window_KeepsItsSettings_AndTestHelloPrintsTheSampleWithTheSavedLogo()
    {
        // The name is saved before the form is built, so the form can show it in tDrukarka.
        Settings.Default.PrinterName = Drukarka;
        Settings.Default.Save();
        using (var okno = new Form1())
        {
            okno.Show();
            Assert.Equal(Drukarka, Pole<TextBox>(okno, "tDrukarka").Text);

            string logo = Logo();
            Pole<TextBox>(okno, "tLogo").Text = logo;
            // Reload reads the stored values back, so the assertion shows that the form saved the
            // path itself when the text changed.
            Settings.Default.Reload();
            Assert.Equal(logo, Settings.Default.LogoPath);

            // Clicking button2 prints the saved logo, an EAN-13 code and sample lines in
            // underline, double strike, reverse, font B and GS ! 0x42.
            Assert.Equal(Bajty(27, '@').Concat(LogoBajty).Concat(Bajty(29, 'h', 50, 29, 'w', 50,
                29, 'k', 2, "2220000002059", 0, 10,
                27, '-', 1, "Tekst podkreslony EMPH\n", 27, '-', 0,
                27, 'G', 1, "Tekst double strike \n", 27, 'G', 0,
                27, '-', 1, "Tekst Podkreslony 1 \n", 27, '-', 2, "Tekst Podkreslony 2 \n", 27, '-', 0,
                29, 'B', 1, "Tekst odwrotny \n", 29, 'B', 0, 27, 'M', 1, "Czcionka typu B\n", 27, 'M', 0,
                29, '!', 0x42, "Tekst double strike \n", 29, '!', 0, 29, 'V', 66, 3)),
                Printed(() => Pole<Button>(okno, "button2").PerformClick()));
        }
    }

    // A new 3 x 26 BMP, white but for three dark pixels: two bands of 24 rows.
    static string Logo()
    {
        // The GUID name gives every call a file of its own.
        string sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
        using (var bitmapa = new Bitmap(3, 26))
        {
            using (var g = Graphics.FromImage(bitmapa))
            {
                g.Clear(Color.White);
            }
            // The height of 26 needs two 24-row bands. Rows past 25 in the second band print
            // blank.
            bitmapa.SetPixel(0, 0, Color.Black);
            bitmapa.SetPixel(1, 9, Color.Black);
            bitmapa.SetPixel(2, 25, Color.Black);
            bitmapa.Save(sciezka, ImageFormat.Bmp);
        }
        return sciezka;
    }

    // The bytes that reach the stand-in printer while print runs; CUPS prints asynchronously.
    static byte[] Printed(Action print)
    {
        long przed = Dlugosc();
        print();
        long widziana = przed;
        for (int i = 0; i < 200; i++)
        {
            Thread.Sleep(100);
            long teraz = Dlugosc();
            // The loop stops once the file has grown and then kept its length for one 100 ms tick.
            // If nothing arrives it gives up after 200 ticks, about 20 seconds, and returns no
            // bytes.
            if (teraz > przed && teraz == widziana)
            {
                break;
            }
            widziana = teraz;
        }
        return File.ReadAllBytes(Wydruk).Skip((int)przed).ToArray();
    }

    static long Dlugosc()
    {
        // A missing file counts as length 0, so the first job is read from its start.
        return File.Exists(Wydruk) ? new FileInfo(Wydruk).Length : 0;
    }

    static byte[] Bajty(params object[] czesci)
    {
        // Strings become their ASCII bytes, and chars and numbers become one byte each, so 27, '@'
        // is ESC @. Convert.ToByte throws on a value above 255.
        return czesci.SelectMany(c => c is string s ? Encoding.ASCII.GetBytes(s) : new[] { Convert.ToByte(c) }).ToArray();
    }

    static T Pole<T>(Form1 okno, string nazwa)
    {
        // Reads a private instance field of the form by its name.
        return (T)typeof(Form1).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
    }
}
