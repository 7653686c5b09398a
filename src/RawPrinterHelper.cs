using System.IO;

namespace PosPrintingHelper
{
    public class RawPrinterHelper
    {
        // Sends the file's bytes unchanged to the named printer, one raw job for each copy.
        public static void SendFileToPrinter(string printerName, string fileName, int copies)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            for (int i = 0; i < copies; i++)
            {
                PosPrinterEngine.Print(printerName, bytes);
            }
        }
    }
}
