/*
 * Receives calls through the _PowerLogicAppEvents interface and forwards each one, with its
 * arguments, to the public delegate field named after it, so a caller subscribes by assigning a
 * handler to that field. A call whose field is null does nothing, so an event with no handler
 * never throws. The internal constructor leaves every handler unset, which means only this
 * assembly can create a sink.
 */
namespace PowerLogic
{
    // Helper class containing Interop to .Net delegate marshalling
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _PowerLogicAppEvents_SinkHelper : _PowerLogicAppEvents
    {
        /// <summary>
        /// Set to 0 on construction; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        
        public _PowerLogicAppEvents_OpenDocumentEventHandler m_OpenDocumentDelegate;
    
        public void OpenDocument(Document document)
        {
            if (m_OpenDocumentDelegate != null) m_OpenDocumentDelegate(document);
        }

        public _PowerLogicAppEvents_QuitEventHandler m_QuitDelegate;
    
        public void Quit()
        {
            if (m_QuitDelegate != null) m_QuitDelegate();
        }

        public _PowerLogicAppEvents_ProgressChangeEventHandler m_ProgressChangeDelegate;
    
        public void ProgressChange()
        {
            if (m_ProgressChangeDelegate != null) m_ProgressChangeDelegate();
        }

        public _PowerLogicAppEvents_ServerBusyEventHandler m_ServerBusyDelegate;
    
        public void ServerBusy(bool isBusy)
        {
            if (m_ServerBusyDelegate != null) m_ServerBusyDelegate(isBusy);
        }

        public _PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler m_OverwriteLibraryItemPromptDelegate;
    
        public void OverwriteLibraryItemPrompt(string itemName, out object result)
        {
            // The handler's out value is the prompt's answer; with no handler it is null.
            result = null;
            // C# requires result to be assigned on every path, so the null above covers the
            // no-handler case and the handler's own out value replaces it when one is set.
            if (m_OverwriteLibraryItemPromptDelegate != null) m_OverwriteLibraryItemPromptDelegate(itemName, out result);
        }

        internal _PowerLogicAppEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OpenDocumentDelegate = null;
            m_QuitDelegate = null;
            m_ProgressChangeDelegate = null;
            m_ServerBusyDelegate = null;
            m_OverwriteLibraryItemPromptDelegate = null;
        }
    }
}
