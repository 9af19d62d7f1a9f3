using Xunit.Runner.InProc.SystemConsole;

namespace SMI2ClosedCaption.Tests
{
    // The tests' start, as xunit's ConsoleRunner.Run but without the timer that Run queues once the
    // tests are done: Mono 6.8 aborts, now and then, when that timer starts while the process exits.
    static class Program
    {
        static int Main(string[] args)
        {
            using (ConsoleRunner runner = new ConsoleRunner(args))
            {
                return runner.EntryPoint().GetAwaiter().GetResult();
            }
        }
    }
}
