using System;
using com.garravan.ClientLib.InstantPLUS;

namespace Example
{
    // Calls Ip2 with the flags, key and path given as arguments and prints the result.
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(Ip2Lib32Managed.CallInstantPLUS(int.Parse(args[0]), args[1], args[2]));
        }
    }
}
