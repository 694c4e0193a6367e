/*
 * Runs registered cleanup handlers when the application domain unloads or the process exits.
 * ModuleUninitializer is a lock-guarded stack of EventHandler delegates, created once by the
 * static constructor. Its private constructor subscribes SingletonDomainUnload to both events.
 * AddHandler pushes further handlers, and because a Stack enumerates from the top, they run newest
 * first.
 */
namespace b
{
    using System;
    using System.Collections;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public OpenMPWithMultipleAppdomainsException() { }
    }

    class ModuleUninitializer : System.Collections.Stack
    {
        static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        /// <summary>
        /// PrepareDelegate prepares the handler ahead of time so it can run inside a constrained
        /// region at unload. The push takes the same lock that SingletonDomainUnload holds, so no
        /// handler can be added while the handlers are running.
        /// </summary>
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool acquired = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref acquired overload tells the finally whether the lock was really taken,
                // so Exit is only called for a held lock.
                Monitor.Enter(@lock, ref acquired);
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (acquired)
                    Monitor.Exit(@lock);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        /// <summary>
        /// Calls each handler with the event's own source and arguments. An exception from one
        /// handler propagates and stops the remaining handlers.
        /// </summary>
        [PrePrepareMethod, SecurityCritical]
        void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool acquired = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref acquired);

                IEnumerator e = this.GetEnumerator();
                while (e.MoveNext())
                {
                    ((EventHandler)e.Current)(source, arguments);
                }
            }
            finally
            {
                if (acquired)
                    Monitor.Exit(@lock);
            }
        }
    }
}
