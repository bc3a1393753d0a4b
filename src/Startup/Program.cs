using System;

namespace Startup
{
    class NoOpHolder
    {
        private static Boolean isReady = false;

        /// <summary>
        /// Empty body, so calling it at any point has no effect.
        /// </summary>
        internal static void DoNothing()
        {
        }
    }
}
