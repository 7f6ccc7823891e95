using System;
using System.Threading;
using PFHttpInterface.Test;

namespace HttpHostExample
{
    // Plays the host's part for PFHttpInterface: the logging handlers of TestHelper answer every
    // route; the address and the route paths are in App.config.
    internal static class Program
    {
        private static void Main(string[] args)
        {
            TestHelper.LogDelegate = Console.WriteLine;
            TestHelper.StartHost();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
