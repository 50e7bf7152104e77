/*
 * Runs the lab4 module from setup through finalisation, then flushes the runtime's output.
 */
namespace Lab4 
{
    public class Program 
    {
        public static void Main() 
        {
            lab4.lab4.InitModule();
            lab4.lab4.Execute();
            lab4.lab4.FinalizeModule();
            PABCSystem_implementation______.PABCSystem_implementation______.FinalizeModule();
        }
    }
}
