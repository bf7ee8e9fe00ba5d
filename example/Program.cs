/*
 * Runs one block per library feature from a console program, and each block prints what it got.
 * The features are compiling and invoking source at run time, reading an assembly setting, running
 * work on a background thread, customizing a localized string, and the range, list, decimal and
 * math extensions. The background block waits on an event until the job's Finally step has run,
 * and only then leaves the using block that disposes the executer and the event.
 */
using System;
using System.Threading;
using Lanvitec.Core.CodeDom;
using Lanvitec.Core.Configuration;
using Lanvitec.Core.Extensions.DecimalExtensions;
using Lanvitec.Core.Extensions.IListGenericExtensions;
using Lanvitec.Core.Extensions.NumericalMathExtensions;
using Lanvitec.Core.Localization;
using Lanvitec.Core.Threading;
using Lanvitec.Core.Types.Collections;

namespace Lanvitec.Core.Example
{
    // A caller's part: each block uses one piece of the library and prints what it got.
    internal static class Program
    {
        /// <summary>
        /// Receives the executer's SetWait and HandleException calls and prints each one to the
        /// console.
        /// </summary>
        private sealed class ConsoleView : IThreadedExecuterView
        {
            public void SetWait(bool isEnabled) { Console.WriteLine("View wait state: " + isEnabled); }
            public void HandleException(Exception ex) { Console.WriteLine("View got an exception: " + ex.Message); }
        }

        private static void Main()
        {
            var compiler = new QuickCompiler();
            // The source declares no namespace, so the type is found by the plain name Adder. Add
            // is static, so Invoke gets null as its target and prints 5.
            var assembly = compiler.Compile("public static class Adder { public static int Add(int a, int b) { return a + b; } }");
            Console.WriteLine("Compiled Adder.Add(2, 3) = " + assembly.GetType("Adder").GetMethod("Add").Invoke(null, new object[] { 2, 3 }));

            // The tests show that a missing config or an unknown key gives an empty string here
            // rather than throwing.
            Console.WriteLine("Setting Greeting = " + new AssemblySettings()["Greeting"]);

            using (var done = new ManualResetEvent(false))
            using (var executer = new ThreadedExecuter<int>(new ConsoleView()))
            {
                // Run starts the chain built here: the work computes 42, WhenFinished prints it,
                // and Finally signals the event.
                executer.Process(() => 6 * 7)
                    .WhenFinished(result => Console.WriteLine("Background result: " + result))
                    .Finally(() => done.Set())
                    .Run();
                // Blocks until Finally has set the event, so the executer and the event are not
                // disposed while the job still uses them.
                done.WaitOne();
            }

            // The customizer is shared by the whole library, so this text stays in force for the
            // rest of the process. The args overload fills {0} and prints "Welcome, caller!".
            ResourceProvider.Customizer.SetCustomizedString("Welcome", "Welcome, {0}!");
            Console.WriteLine("Customized string: " + ResourceProvider.GetString("Welcome", "caller"));

            // The second range is built with its larger bound given first.
            Console.WriteLine("Range 1-5 intersect 3-7 = " + new Range<int>(1, 5).Intersect(new Range<int>(7, 3)));

            var list = new[] { 1, 2, 3, 4, 5 };
            // Rotates in place: a left shift by 2 turns 1,2,3,4,5 into 3,4,5,1,2.
            list.Rotate(2, true);
            Console.WriteLine("Rotate left by 2: " + list.PrettyString());
            // Truncation cuts toward zero, so this prints 1.23 and not the rounded 1.24.
            Console.WriteLine("1.239 truncated at 2: " + 1.239m.TruncatePrecision(2));
            // (1+2+3+4)/4 = 2.5.
            Console.WriteLine("Mean of 1, 2, 3, 4: " + new[] { 1.0, 2.0, 3.0, 4.0 }.Mean());
            Console.WriteLine("Is 97 prime: " + 97.IsPrime());
        }
    }
}
