namespace HelloCsharp
{
    public class global
    {
        // Set by the larger program's sign-in; paymoney pre-fills its user-name box from it.
        public static string global_name;
    }
}
