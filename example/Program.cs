// The shortest host program: it checks its licence at start, as a protected program does.
using System;
using System.Collections.Generic;
using NorvaRo.Licensing;

static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment, and ProtectionFailed can open the
    /// protection panel.
    /// </summary>
    [STAThread]
    static void Main()
    {
        const string version = "1.2.3";
        const int dots = 2;
        // The same dots and factors must go to both calls below, since the expected code is
        // recomputed from them.
        List<int> factors = new List<int> { 5, 7, 11, 13 };
        CProtG prot = null;
        NorvaRo.Licensing.ProdValues.ProtStructVProd prodVal = new NorvaRo.Licensing.ProdValues.ProtStructVProd();

        int code = ProtectionExecute.ProtectionFailed(ref prot, ref prodVal, "Example", "EXAMPLE-01", "BASE",
                                                      version, "en-US", dots, factors);
        // Position 0 gives the licensed code; a refused start returns the position-1 code instead,
        // as PanelTests asserts.
        int expected = ProtectionExecute.CalcCompareCode(factors, version, 0, dots);

        Console.WriteLine((code == expected ? "Licensed" : "Not licensed") +
                          ": compare code " + code + ", expected " + expected);
    }
}
