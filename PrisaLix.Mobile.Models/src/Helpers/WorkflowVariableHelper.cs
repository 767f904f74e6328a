using System;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Models.Helpers
{
    /// <summary>
    /// Handlers that follow the changes of a named workflow variable (for example whether the
    /// live-chat icon shows), kept per name and value type.
    /// </summary>
    public static class WorkflowVariableHelper
    {
        private static readonly Dictionary<(string, Type), Delegate> Handlers = new Dictionary<(string, Type), Delegate>();

        /// <summary>
        /// Stops following the variable: its change handler of that value type is dropped.
        /// </summary>
        public static void RemoveWorkflowVariableChangeHandler<T>(string name)
        {
            lock (Handlers)
            {
                Handlers.Remove((name, typeof(T)));
            }
        }
    }
}
