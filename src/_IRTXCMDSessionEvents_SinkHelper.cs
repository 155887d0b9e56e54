/*
 * Receives session event callbacks through the _IRTXCMDSessionEvents interface and forwards each
 * one to a matching public delegate field. Each handler method checks its own field and calls it
 * with the same arguments, so an unset field makes that event a silent no-op. Code holding an
 * instance assigns the fields it cares about, and m_dwCookie is a public int kept alongside them
 * for that code's use.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// FHidden marks the type as hidden in its type library, and ClassInterfaceType.None means COM
    /// sees only the implemented event interface, not a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRTXCMDSessionEvents_SinkHelper : _IRTXCMDSessionEvents
    {
        
        /// <summary>
        /// Each delegate field is public and is read at the moment an event arrives, so assigning
        /// or clearing it takes effect on the next event.
        /// </summary>
        public _IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler m_OnAddParticipantCompleteDelegate;
        
        public _IRTXCMDSessionEvents_OnConnectCompleteEventHandler m_OnConnectCompleteDelegate;
        
        public _IRTXCMDSessionEvents_OnParticipantChangeEventHandler m_OnParticipantChangeDelegate;
        
        public _IRTXCMDSessionEvents_OnDisConnectEventHandler m_OnDisConnectDelegate;
        
        public _IRTXCMDSessionEvents_OnByeEventHandler m_OnByeDelegate;
        
        public _IRTXCMDSessionEvents_OnRecvDataEventHandler m_OnRecvDataDelegate;
        
        public _IRTXCMDSessionEvents_OnKickoutEventHandler m_OnKickoutDelegate;
        
        public int m_dwCookie;
        
        public void OnAddParticipantComplete(string sessionName, int result)
        {
            if ((this.m_OnAddParticipantCompleteDelegate != null))
            {
                this.m_OnAddParticipantCompleteDelegate(sessionName, result);
            }
        }
        
        public void OnConnectComplete(string sessionName, int result)
        {
            if ((this.m_OnConnectCompleteDelegate != null))
            {
                this.m_OnConnectCompleteDelegate(sessionName, result);
            }
        }
        
        public void OnParticipantChange(string sessionName)
        {
            if ((this.m_OnParticipantChangeDelegate != null))
            {
                this.m_OnParticipantChangeDelegate(sessionName);
            }
        }
        
        public void OnDisConnect(string sessionName)
        {
            if ((this.m_OnDisConnectDelegate != null))
            {
                this.m_OnDisConnectDelegate(sessionName);
            }
        }
        
        public void OnBye(string sessionName)
        {
            if ((this.m_OnByeDelegate != null))
            {
                this.m_OnByeDelegate(sessionName);
            }
        }
        
        /// <summary>
        /// The data argument is handed to the delegate as the same object reference, with no
        /// conversion or inspection here.
        /// </summary>
        public void OnRecvData(string sessionName, object data)
        {
            if ((this.m_OnRecvDataDelegate != null))
            {
                this.m_OnRecvDataDelegate(sessionName, data);
            }
        }
        
        public void OnKickout(string sessionName)
        {
            if ((this.m_OnKickoutDelegate != null))
            {
                this.m_OnKickoutDelegate(sessionName);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper, and
        /// every field starts cleared, so no event reaches a handler until one is assigned.
        /// </summary>
        internal _IRTXCMDSessionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnAddParticipantCompleteDelegate = null;
            this.m_OnConnectCompleteDelegate = null;
            this.m_OnParticipantChangeDelegate = null;
            this.m_OnDisConnectDelegate = null;
            this.m_OnByeDelegate = null;
            this.m_OnRecvDataDelegate = null;
            this.m_OnKickoutDelegate = null;
        }
    }
}
