// Stand-in for the PascalABC.NET runtime (PABCRtl): only the members that the compiled
// Pascal programs of this project call. Strings are 1-based, as in Pascal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PABCSystem
{
    /// <summary>
    /// A text file; the stand-in knows only the console's standard output.
    /// </summary>
    public class Text
    {
        /// <summary>
        /// In this stub every Text writes to standard output. In PascalABC.NET a Text writes to the
        /// file it was assigned and opened.
        /// </summary>
        internal TextWriter Writer => Console.Out;
    }

    public static class PABCSystem
    {
        public static bool IsConsoleApplication;

        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

        public static string Trim(string s) => s.Trim();

        public static int Length(string s) => s.Length;

        /// <summary>
        /// Position of sub in s, searched from the position from; 0 when absent.
        /// </summary>
        public static int Pos(string sub, string s, int from) =>
            from > s.Length ? 0 : s.IndexOf(sub, from - 1, StringComparison.Ordinal) + 1;

        /// <summary>
        /// count characters of s from the position index, clipped at the string's end.
        /// </summary>
        public static string Copy(string s, int index, int count) =>
            index > s.Length ? "" : s.Substring(index - 1, Math.Min(count, s.Length - index + 1));

        public static void Writeln(Text f, string s) => f.Writer.WriteLine(s);

        public static void Writeln(object a) => Console.Out.WriteLine(ToText(a));

        public static void Writeln(object a, object b) => Console.Out.WriteLine(ToText(a) + ToText(b));

        private static string ToText(object a) => Convert.ToString(a, CultureInfo.InvariantCulture);

        /// <summary>
        /// Reads the next number on standard input, across spaces and line ends.
        /// </summary>
        public static void Read(ref double x)
        {
            while (Console.In.Peek() != -1 && char.IsWhiteSpace((char)Console.In.Peek()))
                Console.In.Read();
            var word = "";
            while (Console.In.Peek() != -1 && !char.IsWhiteSpace((char)Console.In.Peek()))
                word += (char)Console.In.Read();
            x = double.Parse(word, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Skips the rest of the line on standard input.
        /// </summary>
        public static void Readln() => Console.In.ReadLine();

        public static void Readln(ref string s) => s = Console.In.ReadLine() ?? "";

        public static bool Eof() => Console.In.Peek() == -1;

        public static double Abs(double x) => Math.Abs(x);

        public static double Cos(double x) => Math.Cos(x);

        public static double Sqrt(double x) => Math.Sqrt(x);

        public static double Exp(double x) => Math.Exp(x);

        public static unsafe string PointerToString(void* p) => "$" + ((ulong)p).ToString("X" + IntPtr.Size * 2);
    }
}

namespace PABCSystem_implementation______
{
    public static class PABCSystem_implementation______
    {
        /// <summary>
        /// The runtime's initialisation: the stand-in keeps no state to set up.
        /// </summary>
        public static void InitModule()
        {
        }

        /// <summary>
        /// The runtime's finalisation: flushes what was written.
        /// </summary>
        public static void FinalizeModule() => Console.Out.Flush();
    }
}

namespace PABCExtensions_implementation______
{
    public static class PABCExtensions_implementation______
    {
        /// <summary>
        /// The PABCExtensions unit's initialisation: nothing to set up in the stand-in.
        /// </summary>
        public static void InitModule()
        {
        }
    }
}
