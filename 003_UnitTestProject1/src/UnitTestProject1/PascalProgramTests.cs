/*
 * Tests console programs by feeding them text input and checking the lines they print. One program
 * pairs words from the ends of each line. The other sums a series for x and a precision, and must
 * match cos(√x) − e^(−x) or reject bad input.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Globalization;
using System.IO;

namespace UnitTestProject1
{
    [TestClass]
    public class PascalProgramTests
    {
        /// <summary>
        /// Replaces console input and output only while program runs and restores them in finally
        /// even if it throws. It returns the printed lines with blank ones removed.
        /// </summary>
        private static string[] Run(string input, Action program)
        {
            var oldIn = Console.In;
            var oldOut = Console.Out;
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                program();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [TestMethod]
        public void Lab4PairsFirstAndLastWords()
        {
            // Five words pair up from both ends as "one five" and "two four", and the middle word
            // stands alone. A single word loses its surrounding spaces.
            var lines = Run("one two three four five\n  single \n", () =>
            {
                lab4.lab4.InitModule();
                lab4.lab4.Execute();
                lab4.lab4.FinalizeModule();
            });
            CollectionAssert.AreEqual(new[] { "one five", "two four", "three", "single" }, lines);
        }

        private static string[] RunSeries(string input)
        {
            return Run(input, () =>
            {
                task2_var30.task2_var30.InitModule();
                task2_var30.task2_var30.Execute();
            });
        }

        [TestMethod]
        public void SeriesSumMatchesControlValue()
        {
            var lines = RunSeries("0.5\n0.0001\n");
            // The third printed line ends in "=sum", parsed with the invariant culture, so a dot
            // is expected as the decimal separator.
            var sum = double.Parse(lines[2].Split('=')[1], CultureInfo.InvariantCulture);
            Assert.AreEqual(Math.Cos(Math.Sqrt(0.5)) - Math.Exp(-0.5), sum, 0.0001);

            lines = RunSeries("1\n0.000000000001\n");
            sum = double.Parse(lines[2].Split('=')[1], CultureInfo.InvariantCulture);
            Assert.AreEqual(Math.Cos(1) - Math.Exp(-1), sum, 0.000000001);
        }

        [TestMethod]
        public void SeriesRejectsBadInput()
        {
            // An x of 2 or 0, or a precision of 0, must each print the same error message as the
            // third line.
            foreach (var input in new[] { "2\n0.0001\n", "0\n0.0001\n", "0.5\n0\n" })
                Assert.AreEqual("Неверно заданы исходные данные", RunSeries(input)[2]);
        }
    }
}
