/*
 * Writes the words of a trimmed string to a text file in pairs from the outside in, first word
 * with last, recursing on the words between.
 */
using PABCSystem;
using mystrings_implementation______;
using mystrings;
namespace mystrings
{
    public class mystrings
    {
        static mystrings()
        {
        }
        public static void makeNewStrings(ref string s, PABCSystem.Text f)
        {
            int a, i;	
            string n = "", o = "", p = "";
            s = PABCSystem.PABCSystem.Trim(s);
            a = PABCSystem.PABCSystem.Pos(" ", s, 1);	
            i = PABCSystem.PABCSystem.Length(s);
            if (i != 0)
            {
                // Ends at the 1-based position of the last space, or at 1 if there is none.
                while (s[i - 1] != ' ' && i > 1)
                {
                    i -= 1;
                }
            }
            // Needs two distinct spaces, so three or more words; fewer words go out as one line.
            if (a != 0 && a != i)
            {
                n = PABCSystem.PABCSystem.Copy(s, 1, a);
                o = PABCSystem.PABCSystem.Copy(s, i, PABCSystem.PABCSystem.Length(s));
                n = PABCSystem.PABCSystem.Trim(n);
                o = PABCSystem.PABCSystem.Trim(o);
                p = n + " " + o;
                PABCSystem.PABCSystem.Writeln(f, p);
                // For "a b c d" (a=2, i=6) this writes "a d" and leaves "b c" for the next call.
                s = PABCSystem.PABCSystem.Copy(s, a, i - a);
                s = PABCSystem.PABCSystem.Trim(s);
                if (PABCSystem.PABCSystem.Length(s) != 0)
                {
                    makeNewStrings(ref s, f);
                }
            }
            else
            {
                PABCSystem.PABCSystem.Writeln(f, s);
            }
        }
    }
}
