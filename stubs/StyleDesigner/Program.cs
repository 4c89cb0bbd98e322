// Stand-in for the maker's style designer, a separate program that is not part of this one and
// can't be had. It takes the arguments it is started with, names them, and returns.
using System;

namespace StyleDesigner
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("The style designer is not part of this program; arguments: " + string.Join(" ", args));
            return 0;
        }
    }
}
