// Stand-in for the template print plug-in that the POS loads as PosPrintTemplate.dll: it prints
// the receipt text it is given on the printer stand-in.
using PosCommons.Print;

namespace PosPrintTemplate
{
    public class Run
    {
        public static void PaymentPrint(string text)
        {
            PrintTicket.Print(text);
        }
    }
}
