/*
 * P/Invoke declarations for the ANSI print spooler calls that send raw bytes to a printer. They
 * are meant to be used in order: open a handle, start a document and a page, write, end the page
 * and the document, then close the handle. Each call returns false on failure.
 */
using System;
using System.Runtime.InteropServices;

namespace PosPrintingHelper
{
    /// <summary>
    /// The calls of the Windows print spooler (winspool.drv) that PosPrinterEngine uses.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Sequential ANSI layout lets the runtime pass the three strings as char pointers in field
        /// order, matching the native DOC_INFO_1A.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        /// <summary>
        /// SetLastError keeps the Win32 error code so that Marshal.GetLastWin32Error can read it
        /// after a false return.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        /// <summary>
        /// Level 1 tells the spooler to read pDocInfo as DOC_INFO_1. LPStruct passes the class by
        /// pointer.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOC_INFO_1 pDocInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// cbBuf is the number of bytes at pBuf, and pcWritten receives how many of them were
        /// taken.
        /// </summary>
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBuf, int cbBuf, out int pcWritten);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
    }
}
