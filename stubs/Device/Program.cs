// The phone, as a console program: a stand-in for an Android device that runs CalNew on the
// Android stand-in. Usage: --files DIR [--account EMAIL ...], then one command a line:
// tap ID, back, screen, quit.
using System;
using System.Collections.Generic;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string files = null;
            var accounts = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--files") files = args[i + 1];
                else if (args[i] == "--account") accounts.Add(args[i + 1]);
                else { Console.Error.WriteLine("unknown option " + args[i]); return 2; }
            }
            if (files == null)
            {
                Console.Error.WriteLine("usage: --files DIR [--account EMAIL ...]");
                return 2;
            }
            System.IO.Directory.CreateDirectory(files);
            var device = new Android.Host.Device(typeof(CalNew.Resource).Assembly, files, accounts.ToArray());
            device.Recorded += what => Console.WriteLine("* " + what);
            device.Start();
            string line;
            while (!device.Closed && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                try
                {
                    switch (words[0])
                    {
                        case "tap": device.Tap(words.Length > 1 ? words[1].Trim() : ""); break;
                        case "back": device.Back(); break;
                        case "screen":
                            foreach (var view in device.Screen())
                                Console.WriteLine(view.Key + ": " + view.Value);
                            break;
                        case "quit": return 0;
                        case "": break;
                        default: Console.WriteLine("commands: tap ID, back, screen, quit"); break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("! " + ex.GetType().Name + ": " + ex.Message);
                }
            }
            if (device.Closed) Console.WriteLine("* the app closed");
            return 0;
        }
    }
}
