using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Deployment.WindowsInstaller;

namespace InstallerHost
{
    // Plays msiexec's part for UnZipConfigsAction: makes an install folder with a Config.zip,
    // hands it to the action as CustomActionData and prints the result (the stand-in engine
    // prints the log lines).
    internal static class Program
    {
        private static void Main()
        {
            string dir = Path.Combine(Path.GetTempPath(), "installerhost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var zip = ZipFile.Open(Path.Combine(dir, "Config.zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("Config/Head/wave.txt").Open()))
                writer.Write("wave");

            Session session = Session.FromHandle((IntPtr)1, false);
            session["CustomActionData"] = dir;
            ActionResult result = UnZipConfigsAction.CustomActions.UnZipConfigsAction(session);
            Console.WriteLine("Result: " + result);
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                Console.WriteLine(file);
        }
    }
}
