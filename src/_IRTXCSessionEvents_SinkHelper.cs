/*
 * Relays eight session callbacks from the COM event interface, each to its own public delegate
 * field, with the arguments passed through unchanged. Every field starts null, and each handler
 * checks its delegate before calling it, so unassigned events are dropped silently. The handlers
 * share no state and do not depend on one another's call order. ClassInterfaceType.None means COM
 * sees only the implemented event interface rather than a generated class interface.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRTXCSessionEvents_SinkHelper : _IRTXCSessionEvents
    {
        public _IRTXCSessionEvents_OnParticipantChangeEventHandler m_OnParticipantChangeDelegate;
        public _IRTXCSessionEvents_OnTopicChangeEventHandler m_OnTopicChangeDelegate;
        public _IRTXCSessionEvents_OnMessageCountChangeEventHandler m_OnMessageCountChangeDelegate;
        public _IRTXCSessionEvents_OnRequestInitiatorEventHandler m_OnRequestInitiatorDelegate;
        public _IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler m_OnRequestInitiatorCompleteDelegate;
        public _IRTXCSessionEvents_OnInitiatorChangeEventHandler m_OnInitiatorChangeDelegate;
        public _IRTXCSessionEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        public _IRTXCSessionEvents_OnParticipantChangeStateEventHandler m_OnParticipantChangeStateDelegate;
        /// <summary>
        /// Set to zero at construction; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void OnParticipantChange(string participants)
        {
            if (this.m_OnParticipantChangeDelegate != null)
            {
                this.m_OnParticipantChangeDelegate(participants);
            }
        }

        public void OnTopicChange(string topic)
        {
            if (this.m_OnTopicChangeDelegate != null)
            {
                this.m_OnTopicChangeDelegate(topic);
            }
        }

        /// <summary>
        /// The count is forwarded as a raw int with no range check, so negative or zero values
        /// reach the delegate as given.
        /// </summary>
        public void OnMessageCountChange(int count)
        {
            if (this.m_OnMessageCountChangeDelegate != null)
            {
                this.m_OnMessageCountChangeDelegate(count);
            }
        }

        public void OnRequestInitiator(string requester)
        {
            if (this.m_OnRequestInitiatorDelegate != null)
            {
                this.m_OnRequestInitiatorDelegate(requester);
            }
        }

        /// <summary>
        /// The int result is passed on uninterpreted, and its meaning is left to the assigned
        /// delegate.
        /// </summary>
        public void OnRequestInitiatorComplete(int result)
        {
            if (this.m_OnRequestInitiatorCompleteDelegate != null)
            {
                this.m_OnRequestInitiatorCompleteDelegate(result);
            }
        }

        public void OnInitiatorChange(string initiator)
        {
            if (this.m_OnInitiatorChangeDelegate != null)
            {
                this.m_OnInitiatorChangeDelegate(initiator);
            }
        }

        public void OnStateChange(RTXC_SESSION_STATE state)
        {
            if (this.m_OnStateChangeDelegate != null)
            {
                this.m_OnStateChangeDelegate(state);
            }
        }

        /// <summary>
        /// Unlike OnStateChange, this carries the participant name alongside the state, so handlers
        /// can tell whose state changed.
        /// </summary>
        public void OnParticipantChangeState(string participant, RTXC_SESSION_STATE state)
        {
            if (this.m_OnParticipantChangeStateDelegate != null)
            {
                this.m_OnParticipantChangeStateDelegate(participant, state);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; all delegates start
        /// unassigned.
        /// </summary>
        internal _IRTXCSessionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnParticipantChangeDelegate = null;
            this.m_OnTopicChangeDelegate = null;
            this.m_OnMessageCountChangeDelegate = null;
            this.m_OnRequestInitiatorDelegate = null;
            this.m_OnRequestInitiatorCompleteDelegate = null;
            this.m_OnInitiatorChangeDelegate = null;
            this.m_OnStateChangeDelegate = null;
            this.m_OnParticipantChangeStateDelegate = null;
        }
    }
}
