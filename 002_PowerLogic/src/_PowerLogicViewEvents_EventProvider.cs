/*
 * Exposes a view's single COM connection-point event, Change, as a .NET event. Each add advises a
 * new sink helper with its own cookie on a connection point that Init finds lazily. Each remove
 * unadvises the first helper whose delegate equals the one given. Removing the last helper, or
 * calling Dispose, releases the connection point and the list under the instance lock.
 */
namespace PowerLogic
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _PowerLogicViewEvents_EventProvider : PowerLogic._PowerLogicViewEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Non-null exactly while m_ConnectionPoint is; Init creates both, and the last remove or
        /// Dispose clears both.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _PowerLogicViewEvents_EventProvider(object pointContainer)
        {
            // An object lacking IConnectionPointContainer fails this cast with
            // InvalidCastException.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pointContainer;
        }

        public event _PowerLogicViewEvents_ChangeEventHandler Change
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _PowerLogicViewEvents_SinkHelper helper = new _PowerLogicViewEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie from Advise is what remove and Dispose pass to Unadvise.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Taken before RemoveAt; the break keeps the loop from indexing past the
                        // shortened list.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _PowerLogicViewEvents_SinkHelper helper = (_PowerLogicViewEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_ChangeDelegate != null) && helper.m_ChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count of 1 before removal means the list is empty now. Two
                                // Change handlers keep the connection point until both are
                                // removed.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unadvises the connections still advised and releases the connection point, as removing
        /// the last handler does.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point makes Dispose a no-op, including on a second call.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_PowerLogicViewEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0x26, 0xbd, 0xd6, 0x91, 0x6d, 0x24, 210, 0x11, 0x86, 0x43, 0x3a, 0xe4, 0xec, 0, 0, 0
             });
            // A failed lookup throws COMException, so the add that triggered Init fails and both
            // fields stay null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
    }
}
