using System;

namespace Ixrazo.Utils.Silverlight 
{
    // wrapper holds only a strong reference to the encapsulated object. strong reference exists only to the action
    // class. garbage collection can be called on everyone else
    // it cants be a generic class due to the fact that in XAML can be defined only methods from the specialized realization of
    // the generic type. I.e. if we write
    // name="MessageBoxOpenRequired" EventName="WeakReferenceEvent`1[[System.String, mscorlib]]" EventHandlerTargetMethod="EventHandler"
    // The EventHandlerTargetMethod must be defined in the type WeakReferenceEvent`1[[System.String, mscorlib]], becaue the later defined type WeakReferenceEvent`1 doesn`t
    // have the particular method 'EventHandler'
    public class WeakReferenceEvent<T>
    {
        /// <summary>
        /// Only a weak reference to the delegate is held. A lambda or method group created inline
        /// has no other reference, so it can be collected while its target object still lives. The
        /// caller must keep the same delegate instance alive for as long as it should fire.
        /// </summary>
        WeakReference<Action<T>> eventToCallReference;
        public WeakReferenceEvent(Action<T> extEventToCall)
        {
            if (extEventToCall == null)
                throw new ArgumentNullException("extEventToCall");

            this.eventToCallReference = new WeakReference<Action<T>>(extEventToCall);
        }

        ~WeakReferenceEvent()
        {
        }

        /// <summary>
        /// Once the delegate is collected, calls are dropped silently.
        /// </summary>
        public void Event(T extParam)
        {
            if (eventToCallReference.IsAlive)
            {
                eventToCallReference.Target(extParam);
            }
        }
    }

    /// <summary>
    /// Same contract as WeakReferenceEvent&lt;T&gt;, for two arguments.
    /// </summary>
    public class WeakReferenceEvent<T1, T2>
    {
        WeakReference<Action<T1, T2>> eventToCallReference;
        public WeakReferenceEvent(Action<T1, T2> extEventToCall)
        {
            if (extEventToCall == null)
                throw new ArgumentNullException("extEventToCall");

            this.eventToCallReference = new WeakReference<Action<T1, T2>>(extEventToCall);
        }

        ~WeakReferenceEvent()
        {
        }

        public void Event(T1 extParam1, T2 extParam2)
        {
            if (eventToCallReference.IsAlive)
            {
                eventToCallReference.Target(extParam1, extParam2);
            }
        }
    }

    /// <summary>
    /// Same contract as WeakReferenceEvent&lt;T&gt;, for three arguments.
    /// </summary>
    public class WeakReferenceEvent<T1, T2, T3>
    {
        WeakReference<Action<T1, T2, T3>> eventToCallReference;
        public WeakReferenceEvent(Action<T1, T2, T3> extEventToCall)
        {
            if (extEventToCall == null)
                throw new ArgumentNullException("extEventToCall");

            this.eventToCallReference = new WeakReference<Action<T1, T2, T3>>(extEventToCall);
        }

        ~WeakReferenceEvent()
        {
        }

        public void Event(T1 extParam1, T2 extParam2, T3 extParam3)
        {
            if (eventToCallReference.IsAlive)
            {
                eventToCallReference.Target(extParam1, extParam2, extParam3);
            }
        }
    }

    /// <summary>
    /// Same contract as WeakReferenceEvent&lt;T&gt;, for four arguments.
    /// </summary>
    public class WeakReferenceEvent<T1, T2, T3, T4>
    {
        WeakReference<Action<T1, T2, T3, T4>> eventToCallReference;
        public WeakReferenceEvent(Action<T1, T2, T3, T4> extEventToCall)
        {
            if (extEventToCall == null)
                throw new ArgumentNullException("extEventToCall");

            this.eventToCallReference = new WeakReference<Action<T1, T2, T3, T4>>(extEventToCall);
        }

        ~WeakReferenceEvent()
        {
        }

        public void Event(T1 extParam1, T2 extParam2, T3 extParam3, T4 extParam4)
        {
            if (eventToCallReference.IsAlive)
            {
                eventToCallReference.Target(extParam1, extParam2, extParam3, extParam4);
            }
        }
    }

    // wrapper holds only a strong reference to the encapsulated object. strong reference exists only to the EventHandler
    // class. garbage collection can be called on everyone else !!!
    // it cants be a generic class due to the fact that in XAML can be defined only methods from the specialized realization of
    // the generic type. Please see WeakReferenceEvent comments
    public class WeakReferenceEventHandler<T> where T : EventArgs
    {
        /// <summary>
        /// Same weak contract for EventHandler&lt;T&gt;. The caller must keep the handler delegate
        /// alive, and calls after collection are dropped.
        /// </summary>
        WeakReference<EventHandler<T>> eventHandlerToCallReference;
        public WeakReferenceEventHandler(EventHandler<T> extEventToCall)
        {
            if (extEventToCall == null)
                throw new ArgumentNullException("extEventToCall");

            this.eventHandlerToCallReference = new WeakReference<EventHandler<T>>(extEventToCall);
        }

        ~WeakReferenceEventHandler()
        {
        }

        public void EventHandler(object extSender, T extEventArgs)
        {
            if (eventHandlerToCallReference.IsAlive)
            {
                eventHandlerToCallReference.Target(extSender, extEventArgs);
            }
        }
    }

    // wrappers holds only a strong reference to the encapsulated object. strong reference exists only to the action
    // class. garbage collection can be called on everyone else
    public class WeakReference<T> where T : class
    {
        /// <summary>
        /// Typed wrapper over the non-generic WeakReference. Target is null once the object is
        /// collected, and setting it retargets the reference.
        /// </summary>
        WeakReference wr;
        public WeakReference(T target)
        {
            wr = new WeakReference(target);
        }

        public virtual Boolean IsAlive { get { return wr.IsAlive; } }
        public T Target { get { return (T)wr.Target; } set { wr.Target = value; } }
    }
}
