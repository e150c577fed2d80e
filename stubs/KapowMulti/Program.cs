// Stand-in for the game KapowMulti.exe, which is not part of this project: it prints the working
// directory and the arguments it was started with, then ends.
using System;

namespace KapowMulti
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("working directory: " + Environment.CurrentDirectory);
            Console.WriteLine("arguments: " + string.Join(" ", args));
        }
    }
}
