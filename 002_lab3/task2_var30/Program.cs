/*
 * Runs the task2_var30 module by initializing, executing and then finalizing it, and after that
 * finalizes the PABCSystem_implementation______ module.
 */
namespace task2_var30
{
    public class Program
    {
        public static void Main()
        {
            task2_var30.InitModule();
            task2_var30.Execute();
            task2_var30.FinalizeModule();
            PABCSystem_implementation______.PABCSystem_implementation______.FinalizeModule();
        }
    }
}
