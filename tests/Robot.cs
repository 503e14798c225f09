/*
 * Starts an external robot program from the test output tree and records the lines it prints on
 * its standard output. The constructor blocks until the first line arrives and keeps it as the
 * port name. After that, a background thread appends every later line to a list that it shares,
 * under a lock, with Count. Received and Wait_until poll for up to about 2 s, and Dispose kills
 * the program if it is still running. The assembly attribute makes the tests run one at a time, so
 * static tables such as Eeprom_param_values are never touched by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    /// <summary>
    /// Runs the stand-in robot (stubs/robot) and keeps the "rx ..." lines it prints for each
    /// packet it receives.
    /// </summary>
    sealed class Robot : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// The reader thread adds to this list and Count reads it, and both lock on the list
        /// itself.
        /// </summary>
        private readonly List<string> received = new List<string>();
        public readonly string Port;

        public Robot(params string[] held_calibrations)
        {
            // The path climbs four directories up from the test output folder.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/robot");
            process = Process.Start(new ProcessStartInfo(path, "V2.1 RS-0001 MB-0001 " + string.Join(" ", held_calibrations))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the program prints its first line, so the constructor does not
            // return before the port is known; if the program closes its output first, Port is
            // null.
            Port = process.StandardOutput.ReadLine();
            // The thread is a background thread, so it cannot keep the test host alive, and its
            // loop ends when the program's output closes.
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    lock (received)
                        received.Add(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Only whole-line matches count, and repeats are counted too, so callers can check that a
        /// packet arrived exactly once.
        /// </summary>
        public int Count(string line)
        {
            lock (received)
                return received.Count(received_line => received_line == line);
        }

        /// <summary>
        /// True once the robot has received the packet "rx id data..." (2 s at most).
        /// </summary>
        public bool Received(string line)
        {
            return Wait_until(() => Count(line) > 0);
        }

        /// <summary>
        /// The check runs up to 100 times with a 20 ms sleep after each failure, about 2 s in all,
        /// and then once more; an already true condition returns at once.
        /// </summary>
        public static bool Wait_until(Func<bool> condition)
        {
            for (int wait = 0; wait < 100 && !condition(); wait++)
                Thread.Sleep(20);
            return condition();
        }

        public void Dispose()
        {
            // Only a program that is still running is killed.
            if (!process.HasExited)
                process.Kill();
        }
    }
}
