using System;

namespace belsaRix.Integration.Utilities
{
    public static class Thread
    {
        // runs the work on a background thread, which does not keep the program alive
        public static void RunInBackground(Action work)
        {
            var thread = new System.Threading.Thread(() => work());
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
