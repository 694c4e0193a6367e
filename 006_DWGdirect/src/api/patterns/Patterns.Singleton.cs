using System;
using System.Reflection;

namespace CADConnect.Patterns
{
    /// <summary>
    /// This class represents a basic singleton. Please be aware that as it has
    /// a static variable that points to the instance variable, it will need
    /// additional protection in multithreaded environments.
    /// </summary>
    public class Singleton<T> : ISingleton<T> where T : class
    {
        /// <summary>
        /// The single instance, created through its non-public constructor.
        /// </summary>
        private static readonly T instance = Activator.CreateInstance(
            typeof(T),
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance,
            null, null, null) as T;
        
        /// <summary>
        /// This returns the single instance of the class.
        /// </summary>
        public static T Instance
        {
            // The instance is built once per T by the type initializer; if T's constructor throws,
            // every access to Instance throws a TypeInitializationException.
            get { return instance; }
        }

        /// <summary>
        /// Protected so that only derived singletons call it. The NonPublic flag above lets T keep
        /// its own constructor non-public.
        /// </summary>
        protected Singleton()
        {
        }
    }
}
