namespace PosPrintingHelper
{
    public class tools
    {
        const string polskie = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ";
        const string bezPolskich = "acelnoszzACELNOSZZ";

        // Makes each Polish letter its plain ASCII letter and leaves all else unchanged.
        public static string usunPolskieZnaki(string tekst)
        {
            for (int i = 0; i < polskie.Length; i++)
            {
                tekst = tekst.Replace(polskie[i], bezPolskich[i]);
            }
            return tekst;
        }
    }
}
