// Entry point of the Burn engine stand-in (see Engine.cs): "Burn.exe [/uninstall | /modify]" from the
// folder that holds Installer.dll and the example bundle.
using System;

namespace Burn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Engine engine = new Engine(AppDomain.CurrentDomain.BaseDirectory, Engine.ActionFromArguments(args));
            int exitCode = engine.Run(string.Join(" ", args));
            // Burn ends its process when the BA quits, whatever threads the BA still has.
            Environment.Exit(exitCode);
            return exitCode;
        }
    }
}
