/*
 * Rejects empty arguments, refuses to start while another process holds the same named mutex,
 * initializes settings and passes the arguments to the command-line analyzer; any failure prints a
 * message and exits with code 1.
 */
using System;
using System.Threading;
using Pelteria;
using Pelteria.PlagiarismAnalyzer;

namespace DorneDor
{
    internal class Program
    {
        /// <summary>
        /// Requested as initially owned; if another process already holds it, ownership is not
        /// granted and the zero-timeout wait below fails.
        /// </summary>
        private static Mutex singleton = new Mutex(true, "Pelteria - Plagiarism Detector");

        private static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("DorneDor (Experimental)");
                Console.WriteLine("Warning: Use moderately, risk of facing network problems.");

                if (args.Length == 0)
                    throw new ArgumentException("Invalid arguments");
                // A zero timeout makes the check immediate instead of blocking.
                if (!singleton.WaitOne(TimeSpan.Zero, true))
                    throw new ApplicationException("An instance is already running");

                // Init local program
                Pelteria.Program.InitSettings("DorneDor");

                // Analyze program
                var analyzer = new CLIAnalyser();
                analyzer.Execute(args);
            }
            catch (ArgumentException aex)
            {
                // Also reached by argument errors raised inside Execute, so these show usage too.
                Console.WriteLine(aex.Message);
                Console.WriteLine("Usage example:");
                Console.WriteLine(CLIAnalyser.PelteriaCLIExample);
                Environment.Exit(1);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                Environment.Exit(1);
            }
            finally { singleton.Close(); }
        }
    }
}
