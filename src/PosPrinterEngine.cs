using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PosPrintingHelper
{
    public class PosPrinterEngine
    {
        // Sends the given bytes to the print queue of the named printer
        // as a raw print job.
        // Throws a Win32Exception when the printer or the job cannot be started, or the bytes
        // cannot all be written.
        public static void Print(string printerName, byte[] document)
        {
            NativeMethods.DOC_INFO_1 di;

            // Fill in the structure with info about this print job.
            di = new NativeMethods.DOC_INFO_1();
            // RAW makes the spooler pass the bytes to the printer unchanged, so the ESC/POS
            // commands are not rendered by a driver.
            di.pDataType = "RAW";
            di.pDocName = "Bit Image Test";

            IntPtr handle = new IntPtr(0);
            // The parameterless Win32Exception takes its code from the last Win32 error, so a
            // failure is kept here and thrown once the job and the printer are closed.
            Win32Exception error = null;

            if (NativeMethods.OpenPrinter(printerName.Normalize(), out handle, IntPtr.Zero))
            {

                // Level 1 tells the spooler that di is a DOC_INFO_1.
                if (NativeMethods.StartDocPrinter(handle, 1, di))
                {
                    int dwWritten;
                    // WritePrinter takes a pointer, so the bytes are copied into unmanaged memory
                    // that FreeCoTaskMem releases below.
                    IntPtr pData = Marshal.AllocCoTaskMem(document.Length);
                    Marshal.Copy(document, 0, pData, document.Length);

                    if (NativeMethods.StartPagePrinter(handle))
                    {
                        // A refused or short write fails the job too.
                        if (!NativeMethods.WritePrinter(handle, pData, document.Length, out dwWritten) || dwWritten != document.Length)
                        {
                            error = new Win32Exception();
                        }
                        NativeMethods.EndPagePrinter(handle);
                    }
                    else
                    {
                        error = new Win32Exception();
                    }

                    Marshal.FreeCoTaskMem(pData);
                    NativeMethods.EndDocPrinter(handle);
                }
                else
                {
                    error = new Win32Exception();
                }
                NativeMethods.ClosePrinter(handle);
                if (error != null)
                {
                    throw error;
                }
            }
            else
            {
                throw new Win32Exception();
            }
        }
    }
}
