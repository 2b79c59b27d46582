using System;
using System.Threading;
using EvriVio.FontInstaller.Utils;

// Reports the error given on the command line the way the installer part does, then waits for
// the queued upload before it exits:  EvriVio.ErrorReportExample.exe MESSAGE [TAG] [MODULE]
class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: EvriVio.ErrorReportExample.exe MESSAGE [TAG] [MODULE]");
            return 2;
        }
        LoggerHelper.WriteError(args[0], args.Length > 1 ? args[1] : "example", args.Length > 2 ? args[2] : "example");

        // The upload runs on a pool thread: wait until no pool thread is busy (60 s at most).
        int maxWorkers, maxIo, freeWorkers, freeIo;
        ThreadPool.GetMaxThreads(out maxWorkers, out maxIo);
        var deadline = DateTime.Now.AddSeconds(60);
        do
        {
            Thread.Sleep(200);
            ThreadPool.GetAvailableThreads(out freeWorkers, out freeIo);
        } while (freeWorkers < maxWorkers && DateTime.Now < deadline);
        Console.WriteLine("reported: " + args[0]);
        return 0;
    }
}
