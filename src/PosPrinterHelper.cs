/*
 * Builds a receipt as a byte stream of printer commands and text, then hands it to
 * PosPrinterEngine.Print. Callers work on a shared static MemoryStream and BinaryWriter.
 * startPrintotsPrepare creates them and writes the ESC @ reset. The style, alignment, size,
 * barcode, text and logo methods append command bytes to them. finishPrintotsPrepare appends the
 * cut sequence, sends the buffer to the chosen printer and drops the writer. GetDocument instead
 * builds a fixed sample receipt in its own stream. Logos are loaded as bitmaps, reduced to one
 * dark or light bit per pixel and written as 24-dot bit-image bands.
 */
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Collections;
using System;
using System.Text;
using PosPrintingHelper.Properties;

namespace PosPrintingHelper
{
    public class PosPrinterHelper
    {
        /// <summary>
        /// startPrintotsPrepare overwrites this on every call, and that call is also what creates
        /// the writer finishPrintotsPrepare needs to send anything.
        /// </summary>
        static string PrinterName = "BIXOLON SRP-350 (Kopia 1)";
        /// <summary>
        /// Bitmap file read by RenderLogo; startPrintotsPrepare and GetDocument both reload it from
        /// Settings.Default.LogoPath first.
        /// </summary>
        static string LogoPath = @"C:\\chwila\\logo.bmp";

        /// <summary>
        /// Passed as weight and height by the printBarCode overload that takes only a type, code
        /// and text flag.
        /// </summary>
        static int defaultBarCodeWeight = 3;
        static int defaultBarCodeHeight = 70;

        /// <summary>
        /// Monochrome image as a flat row-major bit array: the dot at column x, row y is at index y
        /// * Width + x, and true means a dark dot.
        /// </summary>
        class BitmapData
        {
            private BitArray dots;
            public BitArray Dots
            {
                get { return dots; }
                set { dots = value; }
            }

            private int height;
            public int Height
            {
                get { return height; }
                set { height = value; }
            }

            private int width;
            public int Width
            {
                get { return width; }
                set { width = value; }
            }
        }

        /// <summary>
        /// Loads the image file and turns each pixel into one dot, dark when its weighted luminance
        /// falls below the threshold.
        /// </summary>
        private static BitmapData GetBitmapData(string bmpFileName)
        {
            // Disposing the bitmap at the end of the block releases the image file.
            using (var bitmap = (Bitmap)Bitmap.FromFile(bmpFileName))
            {
                var threshold = 127;
                var index = 0;
                // With the multiplier at 1 the scaled size equals the bitmap size, so the Width
                // and Height returned below match the dot array length.
                double multiplier = 1;
                int scaleHeight = (int)(bitmap.Height * multiplier);
                int scaleWidth = (int)(bitmap.Width * multiplier);
                var dimensions = scaleWidth * scaleHeight;
                var dots = new BitArray(dimensions);

                for (var y = 0; y < scaleHeight; y++)
                {
                    for (var x = 0; x < scaleWidth; x++)
                    {
                        var color = bitmap.GetPixel(x, y);
                        // Example: a pixel of (100, 100, 100) gives 30 + 59 + 11 = 100, under 127,
                        // so it prints; pure white gives 255 and stays blank.
                        var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                        dots[index] = (luminance < threshold);
                        index++;
                    }
                }

                return new BitmapData()
                {
                    Dots = dots,
                    Height = bitmap.Height,
                    Width = bitmap.Width
                };
            }
        }

        /// <summary>
        /// Shared buffer for the job in progress. Each startPrintotsPrepare replaces both, and
        /// finishPrintotsPrepare sets bw to null, so print methods called outside a prepare/finish
        /// pair throw NullReferenceException.
        /// </summary>
        static MemoryStream ms;
        static BinaryWriter bw;

        /// <summary>
        /// Starts a job for the printer named in the settings.
        /// </summary>
        public static void startPrintotsPrepare()
        {
            startPrintotsPrepare(Settings.Default.PrinterName);
        }
         
        /// <summary>
        /// Replaces the shared buffer, so any unsent bytes are discarded, and writes ESC @ (Escape,
        /// then character 64) as the first bytes. Always returns true.
        /// </summary>
        public static bool startPrintotsPrepare(string printerName)
        {
            LogoPath = Settings.Default.LogoPath;
            PrinterName = printerName;

            ms = new MemoryStream();
            bw = new System.IO.BinaryWriter(ms);
            // BinaryWriter writes a char in its default UTF-8 encoding, so these ASCII-range chars
            // take one byte each.
            bw.Write(AsciiControlChars.Escape);
            bw.Write((Char)64);

            return true;
        }

        public static void printTab()
        {
            bw.Write(AsciiControlChars.HorizontalTab);
        }

        /// <summary>
        /// Any failure, such as a missing or unreadable logo file, is swallowed. RenderLogo loads
        /// the bitmap before writing anything, so a load failure leaves the buffer unchanged and
        /// the receipt has no logo.
        /// </summary>
        public static void printLogo()
        {
            try
            { 
            RenderLogo(bw);
            }
            catch { }
        }

        /// <summary>
        /// Appends GS 'V' 66 3, sends the whole buffer as one raw job, then clears the writer so
        /// the next job needs startPrintotsPrepare. If Print throws, the writer is left in place.
        /// </summary>
        public static void finishPrintotsPrepare()
        {
            bw.Write(AsciiControlChars.GroupSeparator);    //CUTTER         
            bw.Write((Char)86);         //CUTTER
            bw.Write((byte)66);         //CUTTER
            bw.Write((byte)3);          //CUTTER
            bw.Flush();

            PosPrinterEngine.Print(PrinterName, ms.ToArray());
            bw = null;
        }

        /// <summary>
        /// Builds the fixed sample receipt in its own stream, apart from the shared buffer. The
        /// logo is the one saved in the settings, and a missing logo throws here.
        /// </summary>
        public static byte[] GetDocument()
        {
            LogoPath = Settings.Default.LogoPath;
            using (var stream = new MemoryStream())
            {
                // Inside this block the local name bw shadows the static field.
                using (var bw = new System.IO.BinaryWriter(stream))
                {
                    //Initialize printer
                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((Char)64);

                    // Throws when LogoPath does not load as a bitmap; the using blocks still
                    // dispose the writer and stream.
                    RenderLogo(bw);

                    //Print barcode
                    //Set the barcode Height
                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write((Char)104);
                    bw.Write((byte)50);

                    //Set the barcode Width
                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write('w');
                    bw.Write((byte)50);

                    //EAN13 barcode
                    bw.Write(AsciiControlChars.GroupSeparator);
                    // GS k with mode 2 takes the digits as ASCII bytes, ended by the NUL written
                    // after them; the value below has the 13 digits that EAN13 uses.
                    bw.Write('k');
                    bw.Write((byte)2);

                    string barcodestr = "2220000002059";
                    bw.Write(barcodestr.ToCharArray());
                    bw.Write(AsciiControlChars.Nul);      //Send code
                    bw.Write(AsciiControlChars.Newline);

                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)45);
                    bw.Write((byte)1);      //Set the underline mode to 1
                    bw.Write("Tekst podkreslony EMPH".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)45);
                    bw.Write((byte)0);      //Disable the underline mode     


                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)71);
                    bw.Write((byte)1);      //Set the double strike   
                    bw.Write("Tekst double strike ".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                  bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)71);
                    bw.Write((byte)0);      //Disable the double strike            


                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)45);
                    bw.Write((byte)1);      //Set the underline mode to 1
                    bw.Write("Tekst Podkreslony 1 ".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)45);
                    bw.Write((byte)2);      //Set the underline mode to 2
                    bw.Write("Tekst Podkreslony 2 ".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    bw.Write(AsciiControlChars.Escape);
                    bw.Write((byte)45);
                    bw.Write((byte)0);      //Disable the underline mode

                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write('B');
                    bw.Write((byte)1);      //Set the reverse mode
                    bw.Write("Tekst odwrotny ".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write('B');
                    bw.Write((byte)0);      //Disable the reverse mode

                    //chose the font
                    bw.Write(AsciiControlChars.Escape);
                    bw.Write('M');
                    bw.Write((byte)1);
                    bw.Write("Czcionka typu B".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    //resume to the origin font
                    bw.Write(AsciiControlChars.Escape);
                    bw.Write('M');
                    bw.Write((byte)0);


                    ////Horizonal Unit Magnification
                    ////Use hex to regulate the size of the word size
                    ////High 4 bit is width,low 4 bit is height.
                    ////0: 1-fold ,1: 2-fold,2: 3-fold ,3: 4-fold
                    int width = 4;
                    int height = 2;
                    bw.Write(AsciiControlChars.GroupSeparator);
                    // With width 4 and height 2 the string is "0x42". Substring(2) drops the
                    // prefix and the hex parse gives 66, so GS ! gets 0x42: high nibble 4, low
                    // nibble 2.
                    string value = "0x" + width.ToString() + height.ToString();
                    string hexValue = value.Substring(2);
                    int intValue = int.Parse(hexValue, System.Globalization.NumberStyles.AllowHexSpecifier);
                    bw.Write((byte)33);
                    bw.Write((byte)intValue);
                    bw.Write("Tekst double strike ".ToCharArray());
                    bw.Write(AsciiControlChars.Newline);

                    //GS !
                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write((byte)33);
                    // GS ! 0 returns text to normal size.
                    bw.Write((byte)0);

                    //Cut
                    bw.Write(AsciiControlChars.GroupSeparator);
                    bw.Write((Char)86);
                    bw.Write((byte)66);
                    bw.Write((byte)3);
                    bw.Flush();
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the image in bands 24 rows high using ESC * 33, each preceded by the column count
        /// as two bytes. For each column, three bytes hold that band's 24 dots, with the top dot in
        /// the high bit. Example: a 50-row image gives bands at offsetY 0, 24 and 48. The last band
        /// reads rows 48 to 71, and rows from 50 on fall past the dot array and print blank.
        /// </summary>
        private static void RenderLogo(BinaryWriter bw)
        {
            var bitmapData = GetBitmapData(LogoPath);

            var dots = bitmapData.Dots;
            // BitConverter follows the machine's byte order, so on a little-endian machine index 0
            // is the low byte.
            var widthBytes = BitConverter.GetBytes((short)bitmapData.Width);

            // Set line spacing to 24 dots, the same height as an ESC * image line.
            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            bw.Write((byte)24);

            for (var offsetY = 0; offsetY < bitmapData.Height; offsetY += 24)
            {
                bw.Write(AsciiControlChars.Escape);
                bw.Write('*');         // bit-image mode
                bw.Write((byte)33);    // 24-dot double-density

                bw.Write(widthBytes[0]); // width low byte
                bw.Write(widthBytes[1]); // width high byte

                for (var x = 0; x < bitmapData.Width; ++x)
                {
                    for (var k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (var b = 0; b < 8; ++b)
                        {
                            // Row of bit b in byte k of this band. Example: offsetY 24, k 1, b 3
                            // gives (3 + 1) * 8 + 3 = 35.
                            var y = (((offsetY / 8) + k) * 8) + b;
                            // Slice is empty by default, calculate the pixel location in
                            // our 1bpp array and set the bit in the slice.
                            var i = (y * bitmapData.Width) + x;
                            var v = false;
                            // Rows at or past Height give an index of at least Width * Height, the
                            // array length, so they stay blank and pad the last band.
                            if (i < dots.Length)
                            {
                                v = dots[i];
                            }
                            // b = 0 lands in bit 7, so the topmost dot of each group of eight is
                            // the most significant bit.
                            slice |= (byte)((v ? 1 : 0) << (7 - b));
                        }

                        bw.Write(slice);
                    }
                }

                // The line feed ends the band; with line spacing at 24 the next band starts
                // directly below.
                bw.Write(AsciiControlChars.Newline);
            }

            // Restore the line spacing to the default of 30 dots.
            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            bw.Write((byte)30);
        }

        /// <summary>
        /// Centers the line, sets GS h height and GS w module width, then sends GS k with CodeType,
        /// the code characters and a NUL terminator. Integers are cast to byte, so only the low 8
        /// bits reach the printer (300 becomes 44). Alignment stays centered after the call.
        /// </summary>
        public static void printBarCode(int weight, int height, int CodeType, string code, bool addText)
        {
            alignCenter();
            
            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write('h');
            bw.Write((byte)height);

            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write('w');
            bw.Write((byte)weight);
            

            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write('k');
            bw.Write((byte)CodeType);
            bw.Write(code.ToCharArray());
            bw.Write(AsciiControlChars.Nul);

            // The text goes through printLine, so it is ASCII-converted and ends with a line feed.
            if ( addText)
            {
                printLine(code);
            }
        }

        public static void printBarCode(int CodeType, string code, bool addText)
        {         
            printBarCode(defaultBarCodeWeight, defaultBarCodeHeight, CodeType, code, addText);
        }

        /// <summary>
        /// Writes ESC - 1, the same bytes GetDocument labels underline mode 1.
        /// </summary>
        public static void setEmphasized()
        { 
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)45);
            bw.Write((byte)1);      //Set the underline mode to 1
        }

        public static void unSetEmphasized()
        {
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)45);
            bw.Write((byte)0);      //Disable the underline mode  
        }

        /// <summary>
        /// Like the other print wrappers, it turns the mode on, prints one line and then writes the
        /// off sequence, so later lines are back to normal.
        /// </summary>
        public static void printEmphasized(string text)
        {
            setEmphasized();
            printLine(text);
            unSetEmphasized();
          }

        /// <summary>
        /// Passes the text through tools.usunPolskieZnaki, then encodes it as ASCII, which turns
        /// any character still above 127 into '?', and ends it with a line feed.
        /// </summary>
        public static void printLine(string text)
        {
            text = tools.usunPolskieZnaki(text);
            byte[] aa = Encoding.ASCII.GetBytes(text);
            bw.Write(aa);
            bw.Write('\n');

        }

        /// <summary>
        /// Prints a centered line of 30 dashes, then sets alignment to left whatever it was before.
        /// </summary>
        public static void printDivider()
        {
            alignCenter();
            printLine("------------------------------"); 
            alignLeft();
        }

        public static void setDoubleStrike()
        {
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)71);
            bw.Write((byte)1);      //Set the double strike         
        }

        public static void unSetDoubleStrike() 
        {
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)71);
            bw.Write((byte)0);      //Disable the double strike 
        }

        public static void printDoubleStrike( string text)
        {
            setDoubleStrike();
            printLine(text);
            unSetDoubleStrike();
        }

        /// <summary>
        /// Underline mode 2, whereas setEmphasized writes mode 1.
        /// </summary>
        public static void setUnderline()
        { 
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)45);
            bw.Write((byte)2);      //Set the underline mode to 2
       }

        public static void unSetUnderline()
        {
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)45);
            bw.Write((byte)0);      //Disable the underline mode    
        }

        public static void printUnderline(string text)
        {
            setUnderline();
            printLine(text);
            unSetUnderline();
        }

        public static void setReverse()
        {
            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write('B');
            bw.Write((byte)1);      //Set the reverse mode    
        }

        public static void unSetReverse() 
        {
            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write('B');
            bw.Write((byte)0);      //Disable the reverse mode
        }

        public static void printReverse(string text)
        {
            setReverse();
            printLine(text);
            unSetReverse();
        }

        /// <summary>
        /// The selected font stays in effect until the other setter is called; no wrapper resets
        /// it.
        /// </summary>
        public static void setFontA( )
        {
            //chose the font
            bw.Write(AsciiControlChars.Escape);
            bw.Write('M');
            bw.Write((byte)0);         
        }

        public static void setFontB()
        {
            //chose the font
            bw.Write(AsciiControlChars.Escape);
            bw.Write('M');
            bw.Write((byte)1);
        }

        /// <summary>
        /// Builds the GS ! byte as 16 * weight + height: high nibble for the width factor, low
        /// nibble for the height factor, with 0 meaning normal. Example: weight 1, height 1 gives
        /// 17 (0x11), double width and height. Values are not range-checked: weight 16 with height
        /// 0 gives 256, which the byte cast turns into 0.
        /// </summary>
        public static void setSize(int weight, int height)
        { 
            //GS !
            int size = 16 * weight + height;

            bw.Write(AsciiControlChars.GroupSeparator);
            string value = "0x" + weight.ToString() + height.ToString();
            string hexValue = value.Substring(2);
            int intValue = int.Parse(hexValue, System.Globalization.NumberStyles.AllowHexSpecifier);
            bw.Write((byte)33);
            bw.Write((byte)size);
        }

        public static void resetSize()
        {
            bw.Write(AsciiControlChars.GroupSeparator);
            bw.Write((byte)33);
            bw.Write((byte)0);
        }

        public static void printSize(int weight, int height, string text)
        {
            setSize(weight, height);
            printLine(text);
            resetSize();
        }

        /// <summary>
        /// ESC a n sets alignment (0 left, 1 center, 2 right) until another alignment call.
        /// </summary>
        public static void alignLeft()
        {
            //left align
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)97);
            bw.Write((byte)0);
        }

        public static void alignRight()
        {
            //right align
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)97);
            bw.Write((byte)2);
        }

        public static void alignCenter()
        { 
 
            //center align
            bw.Write(AsciiControlChars.Escape);
            bw.Write((byte)97);
            bw.Write((byte)1);
        }

        //Validate the Mod43 barcode
        public static string ValidateMod43(string barcode)
        {
            // Sums each character's position in the 43-character table and returns the table
            // character at sum mod 43. Example: "AB" gives 10 + 11 = 21, returning "L"; an empty
            // string returns "0". A character outside the table adds -1, and if such characters
            // push the total below zero the index is negative and the indexer throws
            // IndexOutOfRangeException.
            int checksum = 0;
            foreach (char c in barcode)
            {
                checksum += "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%".IndexOf(c);
            }
            return "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%"[checksum % 43].ToString();
        }

    }
}
