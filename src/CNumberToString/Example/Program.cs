/*
 * Prints each command-line argument's number words on its own line.
 */
using System;

namespace NumberToString {
    class Program {
        static void Main(string[] args) {
            foreach (var arg in args)
                Console.WriteLine(new CNumberToString(arg).Result);
        }
    }
}
