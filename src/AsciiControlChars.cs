/*
 * Named character constants for the ASCII control codes that start and end printer command
 * sequences, such as Escape and GroupSeparator.
 */
namespace PosPrintingHelper
{
    public static class AsciiControlChars
    {
        public const char Nul = '\0';
        public const char FormFeed = (char)12;
        public const char Escape = (char)27;
        public const char Newline = '\n';
        /// <summary>
        /// Code 29, the byte that starts the GS commands written by PosPrinterHelper.
        /// </summary>
        public const char GroupSeparator = (char)29;
        public const char HorizontalTab = '\t';

        public const char CarriageReturn = '\r';
        public const char Cancel = (char)24;
        public const char DataLinkEscape = (char)16;
        public const char EndOfTransmission = (char)4;
        public const char FileSeparator = (char)28;


    }
}
