// The phone stand-in's console: starts the app, then reads one command a line from stdin.
using System;

namespace PhoneHost
{
    public static class Program
    {
        public static void Main()
        {
            using var phone = new Phone();
            Console.WriteLine(phone.Start());
            while (true)
            {
                Console.Write("> ");
                string command = Console.ReadLine();
                if (command == null || command.Trim() == "quit") break;
                if (Console.IsInputRedirected) Console.WriteLine(command);
                Console.WriteLine(phone.Run(command));
            }
        }
    }
}
