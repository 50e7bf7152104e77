namespace Lab4 
{
    public class Program 
    {
        public static void Main() 
        {
            lab4.lab4.co();
            lab4.lab4.cp();
            lab4.lab4.cn();
            PABCSystem_implementation______.PABCSystem_implementation______.ar();
        }
    }
}
