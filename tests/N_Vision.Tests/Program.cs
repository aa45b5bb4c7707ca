using System;
using System.Runtime.InteropServices;

namespace N_Vision.Tests
{
    /// <summary>
    /// Entry point of the test run. Under Mono 6.8 the runtime's own shutdown can abort while it
    /// stops the test runner's timer thread, which turns a passing run into a crash; the run ends
    /// with the runner's result at once instead.
    /// </summary>
    static class TestProgram
    {
        [DllImport("libc")]
        static extern void _exit(int status);

        static int Main(string[] args)
        {
            int result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            Console.Error.Flush();
            if (Type.GetType("Mono.Runtime") != null) _exit(result);
            return result;
        }
    }
}
