using System;
using System.Collections.Generic;
using INSTRUMENTIFCLib;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The status of one instrument as it arrives from the instrument server.
    /// </summary>
    public class ChannelBuffer
    {
        public delegate void DetailedStatusEventHandler(string currentState, string statusDetail);

        public event DetailedStatusEventHandler DetailedStatusArrived;

        private readonly string instrumentId;

        public ChannelBuffer(string instrumentId)
        {
            this.instrumentId = instrumentId;
        }

        public string InstrumentId
        {
            get { return instrumentId; }
        }

        internal void OnDetailedStatus(string currentState, string statusDetail)
        {
            DetailedStatusEventHandler handler = DetailedStatusArrived;
            if (handler != null)
                handler(currentState, statusDetail);
        }
    }

    /// <summary>
    /// Receives the instrument servers' status and hands each instrument's status to its buffer.
    /// </summary>
    public class StatusCollator
    {
        private static readonly StatusCollator collator = new StatusCollator();
        private readonly Dictionary<string, ChannelBuffer> buffers = new Dictionary<string, ChannelBuffer>();

        private StatusCollator()
        {
            InstrumentStatusServer.StatusDetail += OnStatusDetail;
        }

        public static StatusCollator TheCollator
        {
            get { return collator; }
        }

        public ChannelBuffer AddInstrument(string instrumentId)
        {
            lock (buffers)
            {
                ChannelBuffer buffer;
                if (!buffers.TryGetValue(instrumentId, out buffer))
                {
                    buffer = new ChannelBuffer(instrumentId);
                    buffers[instrumentId] = buffer;
                }
                return buffer;
            }
        }

        private void OnStatusDetail(string instrumentId, string currentState, string statusDetail)
        {
            ChannelBuffer buffer;
            lock (buffers)
                buffers.TryGetValue(instrumentId, out buffer);
            if (buffer != null)
                buffer.OnDetailedStatus(currentState, statusDetail);
        }
    }
}
