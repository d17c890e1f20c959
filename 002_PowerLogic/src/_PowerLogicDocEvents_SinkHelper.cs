/*
 * Forwards the Save and SelectionChange calls of the _PowerLogicDocEvents interface to the
 * matching public delegate fields, and does nothing when a field is null.
 */
namespace PowerLogic
{
    // Helper class containing Interop to .Net delegate marshalling
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _PowerLogicDocEvents_SinkHelper : _PowerLogicDocEvents
    {
        /// <summary>
        /// Set to 0 by the internal constructor and not otherwise used in this class.
        /// </summary>
        public int m_dwCookie;
        
        public _PowerLogicDocEvents_SaveEventHandler m_SaveDelegate;
    
        public void Save()
        {
            if (m_SaveDelegate != null) m_SaveDelegate();
        }

        public _PowerLogicDocEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
    
        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null) m_SelectionChangeDelegate();
        }

        /// <summary>
        /// Both handlers start unset, so an event raised before a field is assigned is a no-op.
        /// </summary>
        internal _PowerLogicDocEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SaveDelegate = null;
            m_SelectionChangeDelegate = null;
        }
    }
}
