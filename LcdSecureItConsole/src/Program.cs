/*
 * Drives a control board from the command line. With no arguments it prints the command list.
 * Otherwise it connects a ControlBoard and maps the first argument to a single board call, or
 * prints a message if the connection fails. In every case it finishes by waiting for a key press.
 */
using System;
using LcdSecureItService;

namespace LcdSecureIt
{
    class Program
    {
        /// <summary>
        /// Lists the command names that the switch in Main accepts, shown after an unknown command
        /// or when no arguments are given.
        /// </summary>
        private static void PrintHelp()
        {
            string[] commands =
            {
                "BOOTLOADER",
                "TRAYLOCK",
                "TRAYUNLOCK",
                "TRAYRETRACT",
                "RESETPINS"
            };

            Console.WriteLine("Valid commands:");
            foreach (string command in commands)
            {
                Console.WriteLine(command);
            }
        }

        static void Main(string[] args)
        {
            // With no arguments, no connection is attempted and only the help text is printed.
            if (args.Length > 0)
            {
                ControlBoard myBoard = new ControlBoard();
                bool success = true;
                if (myBoard.Connect())
                {
                    // Only the first argument is used, and ToUpperInvariant makes the match
                    // case-insensitive in any culture.
                    switch (args[0].ToUpperInvariant())
                    {
                        case "BOOTLOADER": myBoard.ActivateBootloader(); break;
                        case "TRAYLOCK": myBoard.TrayLock(1); break;
                        case "TRAYUNLOCK": myBoard.TrayUnLock(); break;
                        case "TRAYRETRACT": myBoard.TrayRetract(1); break;
                        case "RESETPINS": myBoard.ResetPins(); break;
                        case "MONITOR":
                            char[] current = new char[4];
                            // Polls about twice a second until a key is pressed, printing the four
                            // characters read from the board each time.
                            while (!Console.KeyAvailable)
                            {
                                // This replaces the array created above on every pass, so the code
                                // needs the board to return at least four characters.
                                current = myBoard.LinakOvercurrent;
                                Console.WriteLine("Actuator Current:" + current[0] + current[1] + current[2] + current[3]);
                                System.Threading.Thread.Sleep(500);
                            }
                            break;
                        default: Console.WriteLine("Invalid command."); PrintHelp(); break;
                    }
                    if (!success)
                    {
                        Console.WriteLine("Operation " + args[0] + " did not succeed.  Please reconnect control board and try again.");
                    }
                }
                else
                {
                    Console.WriteLine("Control board not connected.  Please reconnect and try again.");
                }
            }
            else
            {
                PrintHelp();
            }
            Console.WriteLine("Press any key to continue...");
            // KeyAvailable only checks for a key and never reads it. So the key that ended MONITOR
            // is still pending and makes this wait return at once.
            while (!Console.KeyAvailable)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}
