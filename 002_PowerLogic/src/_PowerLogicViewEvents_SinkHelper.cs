/*
 * Forwards each Change call of the _PowerLogicViewEvents interface to m_ChangeDelegate, and
 * ignores the call while that field is null.
 */
namespace PowerLogic
{
    // Helper class containing Interop to .Net delegate marshalling
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _PowerLogicViewEvents_SinkHelper : _PowerLogicViewEvents
    {
        public int m_dwCookie;
        
        public _PowerLogicViewEvents_ChangeEventHandler m_ChangeDelegate;
    
        public void Change()
        {
            if (m_ChangeDelegate != null) m_ChangeDelegate();
        }

        /// <summary>
        /// The internal constructor lets only this assembly create a sink, which starts with its
        /// cookie at 0 and no handler attached.
        /// </summary>
        internal _PowerLogicViewEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangeDelegate = null;
        }
    }
}
