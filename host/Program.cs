using System;

namespace Host
{
    /// <summary>
    /// Starts the game in its menu and reads commands from standard input, one a line, answering
    /// each; end of input quits. "--log" sends the scripts' Debug.Log lines to standard error.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (Array.IndexOf(args, "--log") >= 0)
            {
                UnityEngine.EngineHost.Log = Console.Error;
            }
            Driver.RegisterScenes();
            if (!Driver.StartGame())
            {
                Console.WriteLine("the save was not read");
                return 1;
            }
            Console.WriteLine("HunterMenu2 ready. " + Driver.Help);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                bool quit;
                Console.WriteLine(Driver.Execute(line, out quit));
                if (quit)
                {
                    return 0;
                }
            }
            return 0;
        }
    }
}
