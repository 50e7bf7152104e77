/*
 * Reads standard input line by line until it ends. Each line goes by reference to
 * mystrings.makeNewStrings together with the console text target f.
 */
using PABCSystem;
using mystrings;
namespace lab4
{
    public class lab4
    {
        public static string s = "";
        public static PABCSystem.Text f;
        public static bool initialized = false;
        public static void InitModule()
        {
            // The initialized flag makes repeated calls run the runtime setup only once.
            if (!initialized)
            {
                initialized = true;
                PABCSystem.PABCSystem.IsConsoleApplication = true;
                PABCSystem_implementation______.PABCSystem_implementation______.InitModule();
            }
        }
        public static void Execute()
        {
            f = new PABCSystem.Text();
            while (!PABCSystem.PABCSystem.Eof())
            {
                // At end of input Readln yields "" instead of null.
                PABCSystem.PABCSystem.Readln(ref s);
                mystrings.mystrings.makeNewStrings(ref s, f);
            }
        }
        public static void FinalizeModule()
        {
        }
    }
}
