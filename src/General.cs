namespace CyriRio
{
    /// <summary>
    /// What the input dialogs hand back to the window that opened them.
    /// </summary>
    public static class General
    {
        public static bool wasInputBoxCancelled;
        public static string inputboxresult;
    }
}
