// Stand-in for the VISA library (NationalInstruments.Visa and Ivi.Visa), which no registry serves
// here and which needs a native VISA runtime and a real meter. Only the members this program
// calls; a session talks to SimulatedMeter, the stand-in for the meter.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Ivi.Visa
{
    public interface ISerialSession
    {
        int BaudRate { get; set; }
    }
}

namespace NationalInstruments.Visa
{
    public class ResourceManager : IDisposable
    {
        // Only the resource named by SimulatedMeter.Resource answers
        public MessageBasedSession Open(string resourceName)
        {
            if (!string.Equals(resourceName, SimulatedMeter.Resource, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("VISA: no device answers at '" + resourceName + "'.");
            }
            return resourceName.StartsWith("ASRL", StringComparison.OrdinalIgnoreCase) ? new SerialSession() : new MessageBasedSession();
        }

        public void Dispose()
        {
        }
    }

    public class MessageBasedSession : IDisposable
    {
        public MessageBasedSession()
        {
            RawIO = new MessageBasedRawIO(this);
        }

        public int TimeoutMilliseconds { get; set; } = 2000;

        public MessageBasedRawIO RawIO { get; }

        public void Dispose()
        {
        }
    }

    public class SerialSession : MessageBasedSession, Ivi.Visa.ISerialSession
    {
        public int BaudRate { get; set; } = 9600;
    }

    public class MessageBasedRawIO
    {
        private readonly MessageBasedSession session;
        private readonly Queue<string> replies = new Queue<string>();

        public MessageBasedRawIO(MessageBasedSession session)
        {
            this.session = session;
        }

        public void Write(string command)
        {
            foreach (string reply in SimulatedMeter.Handle(command.TrimEnd('\r', '\n')))
            {
                replies.Enqueue(reply);
            }
        }

        // A query the meter cannot answer times out, as VISA does after TimeoutMilliseconds
        public string ReadString()
        {
            string reply = (replies.Count > 0) ? replies.Dequeue() : null;
            if (reply == null)
            {
                Thread.Sleep(session.TimeoutMilliseconds);
                throw new TimeoutException("VISA: timeout expired before the meter replied.");
            }
            return reply + "\n";
        }
    }
}
