using System;
using System.Collections;
using System.Configuration.Install;
using SetupHelpLibrary;

namespace SetupHelpHost
{
    // Plays the setup's part for Installer1: SetupHelpHost <source folder> <target folder>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var installer = new Installer1();
            // The arguments are name=value pairs, read back through Context.Parameters by the keys
            // sarg and targ. A null log path means nothing is logged.
            installer.Context = new InstallContext(null, new[] { "sarg=" + args[0] + "//", "targ=" + args[1] + "//" });
            var state = new Hashtable();
            installer.Install(state);
            // Commit receives the same state that Install filled.
            installer.Commit(state);
            Console.WriteLine("Copied from " + args[0] + " to " + args[1]);
        }
    }
}
