// Stand-in for GalaSoft.MvvmLight.Messaging.Messenger (MvvmLight, not served by any registry): one default
// messenger; Send<T> calls every action registered for messages of type T, in the order they were registered.
using System;
using System.Collections.Generic;

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        private readonly List<KeyValuePair<Type, Delegate>> _actions = new List<KeyValuePair<Type, Delegate>>();

        public static Messenger Default { get; } = new Messenger();

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            lock (_actions)
                _actions.Add(new KeyValuePair<Type, Delegate>(typeof(TMessage), action));
        }

        public void Send<TMessage>(TMessage message)
        {
            List<KeyValuePair<Type, Delegate>> actions;
            lock (_actions)
                actions = new List<KeyValuePair<Type, Delegate>>(_actions);

            foreach (var item in actions)
            {
                if (item.Key == typeof(TMessage))
                    ((Action<TMessage>)item.Value)(message);
            }
        }
    }
}
