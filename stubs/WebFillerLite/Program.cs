// Stand-in for the main WebFiller Lite tool, another program that can't be had here: it prints each
// argument that it was given on a line of its own.
using System;

namespace Dalnelio.WebFillerLite
{
    static class Program
    {
        static void Main(string[] args)
        {
            foreach (string arg in args)
                Console.WriteLine(arg);
        }
    }
}
