/*
 * Exposes a document's COM connection-point events, Save and SelectionChange, as .NET events. Each
 * add advises a new sink helper carrying the handler on one shared connection point, and each
 * remove unadvises the first matching helper by its cookie. Init finds the connection point on the
 * first add. It is released with the helper list when the last helper of either event goes or when
 * Dispose runs. All accessors and Dispose lock on the instance.
 */
namespace PowerLogic
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _PowerLogicDocEvents_EventProvider : PowerLogic._PowerLogicDocEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept so Init can look up the connection point again after a release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per add across both events; it is non-null exactly while m_ConnectionPoint
        /// is.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _PowerLogicDocEvents_EventProvider(object pointContainer)
        {
            // The cast queries for IConnectionPointContainer now and throws InvalidCastException
            // if it is absent.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pointContainer;
        }

        public event _PowerLogicDocEvents_SaveEventHandler Save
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
                    _PowerLogicDocEvents_SinkHelper helper = new _PowerLogicDocEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The returned cookie is the only handle remove and Dispose have for cutting
                    // this connection.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SaveDelegate = value;
                    // Each add makes its own helper and connection, even for a delegate already
                    // added.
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
                        // The count is read before RemoveAt. The break stops the loop at once, so
                        // the stale count is never used as an index.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _PowerLogicDocEvents_SinkHelper helper = (_PowerLogicDocEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Delegate equality matches target and method. SelectionChange helpers
                            // have no Save delegate and are skipped.
                            if ((helper.m_SaveDelegate != null) && helper.m_SaveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count of 1 before removal means the list is now empty. With
                                // one Save and one SelectionChange handler, removing Save sees 2
                                // and keeps the connection point.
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
        /// Uses the same pattern as Save, keeping the handler in the helper's SelectionChange
        /// field.
        /// </summary>
        public event _PowerLogicDocEvents_SelectionChangeEventHandler SelectionChange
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
                    _PowerLogicDocEvents_SinkHelper helper = new _PowerLogicDocEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SelectionChangeDelegate = value;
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
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _PowerLogicDocEvents_SinkHelper helper = (_PowerLogicDocEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_SelectionChangeDelegate != null) && helper.m_SelectionChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
                // Disposing twice, or without any handler, finds a null connection point and does
                // nothing.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_PowerLogicDocEvents_SinkHelper helper in this.m_aEventSinkHelpers)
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

        /// <summary>
        /// Called under the lock by the first add. It requests the connection point for the IID
        /// below and starts an empty list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0x24, 0xbd, 0xd6, 0x91, 0x6d, 0x24, 210, 0x11, 0x86, 0x43, 0x3a, 0xe4, 0xec, 0, 0, 0
             });
            // A failed lookup throws COMException and leaves both fields null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
    }
}
