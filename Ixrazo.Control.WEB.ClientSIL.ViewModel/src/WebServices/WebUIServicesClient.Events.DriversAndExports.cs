/*
 * Holds the subscriber lists for twenty-two completion events of the duplex web-services client,
 * each list in its own delegate field, and lets callers attach or detach handlers from any thread
 * without taking a lock. Every add and remove accessor runs the same loop. It snapshots the field,
 * builds a new immutable chain with Delegate.Combine or Delegate.Remove, then publishes it with
 * Interlocked.CompareExchange, retrying from the value it found whenever another thread changed
 * the field first. Six events carry plain AsyncCompletedEventArgs and the rest carry their own
 * completed-args types. No two events share a field, and adds and removes may come in any order.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <summary>
        /// Completion event whose handler chain is kept in nq. Its AsyncCompletedEventArgs offers
        /// only error, cancellation and user-state information, with no typed result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddDriverCompleted {
            // No lock is taken here: concurrent adds and removes are ordered only by the
            // CompareExchange retry below, and no handler is invoked while the chain is being
            // updated.
            add {
                // The field is read once, before the loop. On each retry the value returned by
                // CompareExchange takes the place of this read, so the field is never re-read
                // inside the loop. A stale read here only makes the first swap fail and run one
                // more pass.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nq;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                // The loop exits only when CompareExchange returns the very object used as prev,
                // which means this thread's write took effect. Reference comparison matters
                // because delegate == compares invocation lists. An equal but distinct chain
                // installed by another thread would otherwise end the loop with this thread's
                // write never made.
                do {
                    // prev pins the snapshot for this attempt. inst is overwritten by the swap
                    // below, so the exit test needs this separate copy.
                    prev = inst;
                    // Combine never alters prev; it returns a new delegate. It returns value
                    // itself when prev is null (the first subscriber). Adding the same handler
                    // twice lists it twice, so it would run twice per completion.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // The swap stores newInst only if nq still references prev, and it returns
                    // whatever nq held at that moment. Example: nq holds A, and two threads both
                    // snapshot A, building A+B and A+C. Thread 1 swaps first, gets A back and
                    // exits. Thread 2 gets A+B back, loops, builds A+B+C and swaps that in, so no
                    // handler is lost.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nq, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            // Mirrors add, with the same snapshot, rebuild and swap loop, but it builds the new
            // chain with Delegate.Remove.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nq;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Remove drops the last occurrence of value's invocation list. If value is not
                    // subscribed, or prev is null, it returns prev unchanged. Removing the only
                    // handler yields null. Example: A+B+A minus A leaves A+B.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    // When Remove returned prev unchanged, the swap writes the same reference back
                    // and still succeeds. Detaching a handler that was never attached therefore
                    // ends in one pass with no effect.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nq, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// Uses the same pattern as the event above but on its own field nr. Subscribers of the two
        /// events never contend, and a retry on one leaves the other untouched.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddDriverFictiousDriverCardIDCompleted {
            add {
                // This is a plain, non-volatile read. Correctness comes from CompareExchange
                // comparing against the live field, not from this read being current.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nr;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // The cast is needed because Delegate.Combine is declared to return
                    // System.Delegate. Both operands are of this event's handler type, so the
                    // combined chain is too.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nr, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nr;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Delegates match when their target and method match. A handler built from a
                    // new closure object has a different target from the subscribed one, so this
                    // removal finds no match and leaves nr as it was.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nr, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain in ns is null until the first add. The add path does not need a non-null
        /// start, because Combine accepts a null first operand.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDriverCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.ns;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Example: with one handler A in ns, adding B builds a new two-entry chain A
                    // then B. The A object itself is left untouched, so code already holding A
                    // still sees one handler.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // A reference write is atomic, so any reader of ns sees either the chain
                    // before this swap or the chain after it, never a half-built one.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ns, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.ns;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Remove on a null ns returns null, so unsubscribing from an event with no
                    // handlers does nothing and throws nothing.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ns, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// Completion event whose handler chain is kept in nt, using the identical add and remove
        /// loop. All twenty-two accessors share one threading rule, so a change to that loop
        /// belongs in every one of them.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDriverCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nt;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // A failed swap writes nothing, so the next pass only repeats the Combine
                    // call; no partial state needs undoing first.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nt, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nt;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // If value is itself a multicast chain, Remove drops it only when its whole
                    // invocation list appears as a contiguous run inside prev. Otherwise prev
                    // comes back unchanged.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nt, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The handler chain is kept in nu. As with the other plain AsyncCompletedEventArgs events
        /// here, subscribers get completion status and no typed result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nu;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Combine appends value after prev's invocation list, so when the chain is
                    // invoked, handlers run in the order they were added.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nu, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nu;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    // Under contention one thread may loop several times. Each failed swap,
                    // though, means some other thread's swap succeeded, so the group as a whole
                    // keeps making progress.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nu, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// Last of the six AsyncCompletedEventArgs events. Its chain sits in nv and is updated
        /// independently of the others.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserPasswordCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nv;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Adding a null handler gives Combine(prev, null), which returns prev. The
                    // swap then rewrites the same reference and the loop ends at once.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nv, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inst = this.nv;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Chains are immutable, so a delegate already read from nv keeps its old
                    // invocation list after this removal. Only later reads of the field see the
                    // shortened chain.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newInst = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nv, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// First event with its own args type, ExportRidesCompletedEventArgs, so the generic
        /// handler type and every cast in both accessors use it. Its chain is kept in nw.
        /// </summary>
        public event System.EventHandler<ExportRidesCompletedEventArgs> ExportRidesCompleted {
            add {
                System.EventHandler<ExportRidesCompletedEventArgs> inst = this.nw;
                System.EventHandler<ExportRidesCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Combine throws ArgumentException when its operands' delegate types differ.
                    // Here both operands are typed as this event's handler.
                    System.EventHandler<ExportRidesCompletedEventArgs> newInst = ((System.EventHandler<ExportRidesCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nw, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportRidesCompletedEventArgs> inst = this.nw;
                System.EventHandler<ExportRidesCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // A handler that was added twice loses only its last occurrence here. One copy
                    // stays subscribed until remove is called again.
                    System.EventHandler<ExportRidesCompletedEventArgs> newInst = ((System.EventHandler<ExportRidesCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nw, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportRidesCompleted is kept in nx with
        /// BulkExportRidesCompletedEventArgs. The bulk and single export events use separate fields
        /// and separate args types.
        /// </summary>
        public event System.EventHandler<BulkExportRidesCompletedEventArgs> BulkExportRidesCompleted {
            add {
                System.EventHandler<BulkExportRidesCompletedEventArgs> inst = this.nx;
                System.EventHandler<BulkExportRidesCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportRidesCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // Interlocked.CompareExchange is a full memory barrier, so once it returns,
                    // the new chain in nx is visible to other threads.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nx, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportRidesCompletedEventArgs> inst = this.nx;
                System.EventHandler<BulkExportRidesCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Example: nx holds A+B while one thread removes A and another adds C. If the
                    // adder swaps first, nx becomes A+B+C. The remover's swap then fails, and it
                    // rebuilds from A+B+C and installs B+C.
                    System.EventHandler<BulkExportRidesCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nx, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for ExportDaysCompleted is kept in ny. Its add and remove bodies differ only
        /// in calling Combine or Remove.
        /// </summary>
        public event System.EventHandler<ExportDaysCompletedEventArgs> ExportDaysCompleted {
            add {
                System.EventHandler<ExportDaysCompletedEventArgs> inst = this.ny;
                System.EventHandler<ExportDaysCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportDaysCompletedEventArgs> newInst = ((System.EventHandler<ExportDaysCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // The next pass is fed by this return value, not by a fresh read. It is
                    // exactly the chain that blocked the swap, so the rebuild starts from the
                    // latest state.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ny, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportDaysCompletedEventArgs> inst = this.ny;
                System.EventHandler<ExportDaysCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportDaysCompletedEventArgs> newInst = ((System.EventHandler<ExportDaysCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ny, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportDaysCompleted is kept in nz, typed by
        /// BulkExportDaysCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportDaysCompletedEventArgs> BulkExportDaysCompleted {
            add {
                System.EventHandler<BulkExportDaysCompletedEventArgs> inst = this.nz;
                System.EventHandler<BulkExportDaysCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportDaysCompletedEventArgs> newInst = ((System.EventHandler<BulkExportDaysCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nz, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            // Removal cannot fail halfway: either the swap installs the whole shortened chain, or
            // nothing changes and the loop tries again.
            remove {
                System.EventHandler<BulkExportDaysCompletedEventArgs> inst = this.nz;
                System.EventHandler<BulkExportDaysCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportDaysCompletedEventArgs> newInst = ((System.EventHandler<BulkExportDaysCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.nz, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for ExportMonthsCompleted is kept in oa, typed by
        /// ExportMonthsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<ExportMonthsCompletedEventArgs> ExportMonthsCompleted {
            add {
                System.EventHandler<ExportMonthsCompletedEventArgs> inst = this.oa;
                System.EventHandler<ExportMonthsCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Each pass allocates a new delegate even when the swap later fails. A failed
                    // attempt's chain is simply dropped and never published.
                    System.EventHandler<ExportMonthsCompletedEventArgs> newInst = ((System.EventHandler<ExportMonthsCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oa, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportMonthsCompletedEventArgs> inst = this.oa;
                System.EventHandler<ExportMonthsCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportMonthsCompletedEventArgs> newInst = ((System.EventHandler<ExportMonthsCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oa, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportMonthsCompleted is kept in ob, typed by
        /// BulkExportMonthsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportMonthsCompletedEventArgs> BulkExportMonthsCompleted {
            add {
                System.EventHandler<BulkExportMonthsCompletedEventArgs> inst = this.ob;
                System.EventHandler<BulkExportMonthsCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportMonthsCompletedEventArgs> newInst = ((System.EventHandler<BulkExportMonthsCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ob, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportMonthsCompletedEventArgs> inst = this.ob;
                System.EventHandler<BulkExportMonthsCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // If ob held only the handler being removed, Remove yields null, and the field
                    // returns to the same empty state it had before any add.
                    System.EventHandler<BulkExportMonthsCompletedEventArgs> newInst = ((System.EventHandler<BulkExportMonthsCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ob, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for ExportEngineCounterCompleted is kept in oc, typed by
        /// ExportEngineCounterCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<ExportEngineCounterCompletedEventArgs> ExportEngineCounterCompleted {
            add {
                System.EventHandler<ExportEngineCounterCompletedEventArgs> inst = this.oc;
                System.EventHandler<ExportEngineCounterCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportEngineCounterCompletedEventArgs> newInst = ((System.EventHandler<ExportEngineCounterCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // Contention on oc cannot delay any other event's subscribers, because this
                    // swap touches only oc.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oc, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportEngineCounterCompletedEventArgs> inst = this.oc;
                System.EventHandler<ExportEngineCounterCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportEngineCounterCompletedEventArgs> newInst = ((System.EventHandler<ExportEngineCounterCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oc, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportEngineCounterCompleted is kept in od, typed by
        /// BulkExportEngineCounterCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportEngineCounterCompletedEventArgs> BulkExportEngineCounterCompleted {
            add {
                System.EventHandler<BulkExportEngineCounterCompletedEventArgs> inst = this.od;
                System.EventHandler<BulkExportEngineCounterCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportEngineCounterCompletedEventArgs> newInst = ((System.EventHandler<BulkExportEngineCounterCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.od, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportEngineCounterCompletedEventArgs> inst = this.od;
                System.EventHandler<BulkExportEngineCounterCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Removing the same handler from two threads at once is safe. The second
                    // thread to swap rebuilds from the already-shortened chain, so only one
                    // occurrence is taken out per call.
                    System.EventHandler<BulkExportEngineCounterCompletedEventArgs> newInst = ((System.EventHandler<BulkExportEngineCounterCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.od, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for ExportRidesThroughStateCompleted is kept in oe, typed by
        /// ExportRidesThroughStateCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<ExportRidesThroughStateCompletedEventArgs> ExportRidesThroughStateCompleted {
            add {
                System.EventHandler<ExportRidesThroughStateCompletedEventArgs> inst = this.oe;
                System.EventHandler<ExportRidesThroughStateCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportRidesThroughStateCompletedEventArgs> newInst = ((System.EventHandler<ExportRidesThroughStateCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // Example: oe holds A, this thread adds B, and another thread's removal of A
                    // lands first. This swap then sees null back, rebuilds Combine(null, B) = B,
                    // and installs B alone.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oe, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportRidesThroughStateCompletedEventArgs> inst = this.oe;
                System.EventHandler<ExportRidesThroughStateCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportRidesThroughStateCompletedEventArgs> newInst = ((System.EventHandler<ExportRidesThroughStateCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oe, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportRidesThroughStateCompleted is kept in of, typed by
        /// BulkExportRidesThroughStateCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> BulkExportRidesThroughStateCompleted {
            add {
                System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> inst = this.of;
                System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.of, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> inst = this.of;
                System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Remove returns a new delegate when it drops something, so a reference still
                    // held by an earlier reader of of keeps the full list.
                    System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.of, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportRidesAllVehiclesToOneFileCompleted is kept in og, typed by
        /// BulkExportRidesAllVehiclesToOneFileCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> BulkExportRidesAllVehiclesToOneFileCompleted {
            add {
                System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> inst = this.og;
                System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // The CompareExchange comparison is by reference, matching the ReferenceEquals
                    // exit test, so both sides agree on whether this write happened.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.og, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> inst = this.og;
                System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.og, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for BulkExportRidesPerUserCompleted is kept in oh, typed by
        /// BulkExportRidesPerUserCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> BulkExportRidesPerUserCompleted {
            add {
                System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> inst = this.oh;
                System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesPerUserCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oh, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> inst = this.oh;
                System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // Delegate.Remove with a null value returns prev, so a null unsubscribe leaves
                    // oh unchanged in a single pass.
                    System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> newInst = ((System.EventHandler<BulkExportRidesPerUserCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oh, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for ExportDevicesPerUserAndSubordinatedUsersCompleted is kept in oi, typed by
        /// ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> ExportDevicesPerUserAndSubordinatedUsersCompleted {
            add {
                System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> inst = this.oi;
                System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> prev;
                do {
                    prev = inst;
                    // With n handlers already in oi, the new chain holds n+1 entries. The old
                    // n-entry delegate stays valid for anyone still using it.
                    System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> newInst = ((System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oi, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> inst = this.oi;
                System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> newInst = ((System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oi, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for SendDevicePositionRequestCompleted is kept in oj, typed by
        /// SendDevicePositionRequestCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<SendDevicePositionRequestCompletedEventArgs> SendDevicePositionRequestCompleted {
            add {
                System.EventHandler<SendDevicePositionRequestCompletedEventArgs> inst = this.oj;
                System.EventHandler<SendDevicePositionRequestCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<SendDevicePositionRequestCompletedEventArgs> newInst = ((System.EventHandler<SendDevicePositionRequestCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oj, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<SendDevicePositionRequestCompletedEventArgs> inst = this.oj;
                System.EventHandler<SendDevicePositionRequestCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<SendDevicePositionRequestCompletedEventArgs> newInst = ((System.EventHandler<SendDevicePositionRequestCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    // Both accessors of this event must go through oj with CompareExchange. A
                    // plain assignment to oj elsewhere could silently overwrite a concurrent add
                    // or remove.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.oj, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for GetDeviceExtendedConfigCompleted is kept in ok, typed by
        /// GetDeviceExtendedConfigCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> GetDeviceExtendedConfigCompleted {
            add {
                System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> inst = this.ok;
                System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> newInst = ((System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    // The loop only repeats while other threads keep changing ok between this
                    // thread's snapshot and its swap.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ok, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> inst = this.ok;
                System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> newInst = ((System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ok, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
        
        /// <summary>
        /// The chain for GetNewerThanDeviceExtendedConfigCompleted is kept in ol, typed by
        /// GetNewerThanDeviceExtendedConfigCompletedEventArgs. It is the last event here and
        /// follows the same add and remove rules as the rest.
        /// </summary>
        public event System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> GetNewerThanDeviceExtendedConfigCompleted {
            add {
                System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> inst = this.ol;
                System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> newInst = ((System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs>)(System.Delegate.Combine(prev, value)));
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ol, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
            remove {
                System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> inst = this.ol;
                System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> prev;
                do {
                    prev = inst;
                    System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> newInst = ((System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs>)(System.Delegate.Remove(prev, value)));
                    // Like every remove above, this swap either publishes the whole chain without
                    // value's last occurrence or leaves ol untouched, ready for the next pass.
                    inst = System.Threading.Interlocked.CompareExchange(ref this.ol, newInst, prev);
                }
                while (!object.ReferenceEquals(inst, prev));
            }
        }
    }
}
