/*
 * Exposes the application's COM connection-point events as .NET events. Each add advises a new
 * sink helper, which carries the handler, on one shared connection point, and each remove
 * unadvises the matching helper. Init looks up the connection point on the first add. It is
 * released together with the helper list when the last helper is removed or when Dispose runs, so
 * a later add looks it up again. All five events share that connection point and list, and every
 * accessor and Dispose hold the monitor on this instance, so the list, the connection point and
 * the cookies change together.
 */
namespace PowerLogic
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// With ClassInterfaceType.None, COM sees no generated class interface for this type, only the
    /// interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _PowerLogicAppEvents_EventProvider : PowerLogic._PowerLogicAppEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used by every Init call to find the connection point
        /// again after a release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per successful add, in subscription order, across all five events. Init
        /// creates it and the last remove or Dispose nulls it, so it is non-null exactly while
        /// m_ConnectionPoint is.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and again after the last remove or Dispose; add tests it to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        public _PowerLogicAppEvents_EventProvider(object pointContainer)
        {
            // A C# cast on the container performs the interface query now, so an object without
            // IConnectionPointContainer fails here with InvalidCastException rather than at the
            // first subscription.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pointContainer;
        }

        public event _PowerLogicAppEvents_OpenDocumentEventHandler OpenDocument
        {
            add
            {
                // Locking on the instance serializes this accessor with the other adds, removes
                // and Dispose, so two first subscribers cannot both run Init.
                Monitor.Enter(this);
                try
                {
                    // The lookup is lazy: a provider with no handlers holds no connection point.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _PowerLogicAppEvents_SinkHelper helper = new _PowerLogicAppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Advise throws, the helper never reaches the list, and the finally block
                    // still releases the lock.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie identifies this one connection; remove and Dispose pass it to
                    // Unadvise to cut exactly this subscription.
                    helper.m_dwCookie = pdwCookie;
                    // Only this event's delegate field is filled, so each helper stands for one
                    // handler of one event.
                    helper.m_OpenDocumentDelegate = value;
                    // Adding the same delegate twice makes two helpers and two connections, so the
                    // handler runs once per add and needs as many removes.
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
                    // A null list means no handler of any event is subscribed, so removing does
                    // nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The count is taken before any removal. The loop breaks right after
                        // RemoveAt, so the index never passes the shrunken list.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _PowerLogicAppEvents_SinkHelper helper = (_PowerLogicAppEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Delegate equality compares target and method. Helpers of other
                            // events have this field unset and are skipped, and a handler that was
                            // never added matches nothing. Example: adding A then B gives [hA,
                            // hB]; removing B matches at i = 1.
                            if ((helper.m_OpenDocumentDelegate != null) && helper.m_OpenDocumentDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count is the size before removal, so a value of 1 or less
                                // means the list is now empty. In the [hA, hB] example the count
                                // is 2, and the connection point stays. Because all five events
                                // share the list, the point is released only when no handler of
                                // any event is left.
                                if (count <= 1)
                                {
                                    // Dropping the runtime callable wrapper's reference and
                                    // nulling the fields makes the next add run Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching helper is removed per remove call. A
                                // handler added twice needs two removes.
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
        /// Uses the same add and remove pattern as OpenDocument, keeping the handler in the
        /// helper's OverwriteLibraryItemPrompt field.
        /// </summary>
        public event _PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler OverwriteLibraryItemPrompt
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
                    _PowerLogicAppEvents_SinkHelper helper = new _PowerLogicAppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OverwriteLibraryItemPromptDelegate = value;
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
                            _PowerLogicAppEvents_SinkHelper helper = (_PowerLogicAppEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Helpers subscribed for other events leave this field unset, so they
                            // are never removed here.
                            if ((helper.m_OverwriteLibraryItemPromptDelegate != null) && helper.m_OverwriteLibraryItemPromptDelegate.Equals(value))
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
        /// Uses the same pattern, keeping the handler in the helper's ProgressChange field, and
        /// shares the list and connection point with the other events.
        /// </summary>
        public event _PowerLogicAppEvents_ProgressChangeEventHandler ProgressChange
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
                    _PowerLogicAppEvents_SinkHelper helper = new _PowerLogicAppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ProgressChangeDelegate = value;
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
                            _PowerLogicAppEvents_SinkHelper helper = (_PowerLogicAppEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_ProgressChangeDelegate != null) && helper.m_ProgressChangeDelegate.Equals(value))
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
        /// Uses the same pattern for Quit, keeping the handler in the helper's Quit field.
        /// </summary>
        public event _PowerLogicAppEvents_QuitEventHandler Quit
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
                    _PowerLogicAppEvents_SinkHelper helper = new _PowerLogicAppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_QuitDelegate = value;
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
                            _PowerLogicAppEvents_SinkHelper helper = (_PowerLogicAppEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_QuitDelegate != null) && helper.m_QuitDelegate.Equals(value))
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
        /// Uses the same pattern for ServerBusy, keeping the handler in the helper's ServerBusy
        /// field.
        /// </summary>
        public event _PowerLogicAppEvents_ServerBusyEventHandler ServerBusy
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
                    _PowerLogicAppEvents_SinkHelper helper = new _PowerLogicAppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ServerBusyDelegate = value;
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
                            _PowerLogicAppEvents_SinkHelper helper = (_PowerLogicAppEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_ServerBusyDelegate != null) && helper.m_ServerBusyDelegate.Equals(value))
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
                // A null connection point means nothing was subscribed or everything is already
                // released, so a second Dispose does nothing.
                if (this.m_ConnectionPoint != null)
                {
                    // Helpers of all five events are unadvised here, each by its own cookie.
                    foreach (_PowerLogicAppEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // After this, an add on the same provider calls Init and subscribes afresh.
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
        /// Asks the container for the connection point of the event interface named by the IID
        /// below and starts an empty helper list. Add calls it only while holding the lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0x22, 0xbd, 0xd6, 0x91, 0x6d, 0x24, 210, 0x11, 0x86, 0x43, 0x3a, 0xe4, 0xec, 0, 0, 0
             });
            // This ComTypes method returns void, so a failed lookup surfaces as a COMException.
            // The fields then stay null, and the failing add leaves the provider unsubscribed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // The list is created only here, which keeps it paired with the connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
    }
}
