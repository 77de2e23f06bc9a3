// Stand-in: the chart engine's message channel: delivers each message to its targets, then to the channel it is connected to.
using System;
using System.Collections.Generic;
using Infragistics.Controls.Charts.Messaging.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class MessageChannel
    {
        private readonly List<Action<Message>> _targets = new List<Action<Message>>();
        private MessageChannel _next;

        internal void AttachTarget(Action<Message> messageReceived) { _targets.Add(messageReceived); }
        internal void DetachTarget(Action<Message> messageReceived) { _targets.Remove(messageReceived); }
        public void ConnectTo(MessageChannel next) { _next = next; }
        public void DetachFromNext() { _next = null; }

        internal void SendMessage(Message message)
        {
            foreach (var target in _targets.ToArray())
                target(message);
            if (_next != null)
                _next.SendMessage(message);
        }
    }
}
