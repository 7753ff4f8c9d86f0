/*
 * Runs a PULSE_GEN_S from the command line. It cold-starts the block, sets PTH and PTL from the
 * arguments and keeps IN true for the given milliseconds. It then calls the block about once per
 * millisecond and prints a line whenever Q changes.
 */
using System;

public class Program
{
    public static void Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.WriteLine("usage: dotnet run --project src -- PTH PTL MILLISECONDS");
            return;
        }
        PULSE_GEN_S pou = new PULSE_GEN_S();
        pou.__coldstart();
        pou.PTH = int.Parse(args[0]);
        pou.PTL = int.Parse(args[1]);
        pou.IN = true;
        int start = Environment.TickCount;
        bool q = pou.Q;
        while (pou.IN)
        {
            int ms = Environment.TickCount - start;
            // Once the elapsed time reaches the third argument, IN is false for this last call,
            // which ends the loop and forces the final print.
            pou.IN = ms < int.Parse(args[2]);
            pou.__PULSE_GEN_S();
            if (pou.Q != q || !pou.IN)
                Console.WriteLine($"{ms} ms: Q={pou.Q} ETH={pou.ETH} ETL={pou.ETL}");
            q = pou.Q;
            System.Threading.Thread.Sleep(1);
        }
    }
}
