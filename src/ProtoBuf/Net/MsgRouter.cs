/*
 * Dispatches decoded messages to handlers registered per exact message type and priority. Each
 * type maps to a SortedList keyed by priority whose values are multicast MsgHandler delegates, so
 * handlers sharing a priority are combined into one delegate. FireMsg looks the list up by the
 * message's runtime type and calls entries from the highest priority key down. FireConnectEvent
 * separately forwards connect results to connectResultHandler subscribers.
 */
using System;
using System.Collections.Generic;
using Hashtable = System.Collections.SortedList;

namespace ProtoBuf.Net
{
    public class MsgRouter : MsgFactory
    {
        public static int MANAGER_DEFAULT_PRIORITY = 4399;

        public delegate void ConnectResult(Boolean bValue);
        public delegate void MsgHandler(Msg msg, MsgRouter target);

        public event ConnectResult connectResultHandler;

        public void FireConnectEvent(Boolean bConnect)
        {
            if (connectResultHandler != null)
            {
                connectResultHandler(bConnect);
            }
        }
        // set up value is not 0, usually high priority set up to MANAGER_DEFAULT_PRIORITY+N(N: 1, 2, 3, ...)
        // set down value is not 0, usually low priority set down to MANAGER_DEFAULT_PRIORITY-N(N: 1, 2, 3, ...)
        private Dictionary<Type, Hashtable> m_handlers = new Dictionary<Type, Hashtable>();

        /// <summary>Handle a event named type and run the notifyCallback method attached instance</summary>
        /// <param name="type">type of event to watch attach notifyFunc to</param>
        /// <param name="handler">delegate give back the message when the event do remain fire</param>
        /// <param name="priority">value is max,it priority come first</param>
        public void AddMessageListener<M>(MsgHandler handler, int priority = 0) where M : Msg
        {
            // Removing first keeps a handler from being added twice at the same priority through
            // this overload; the Type overload does not do this.
            RemoveMessageListener<M>(handler, priority);
            Type type = typeof(M);
            AddMessageListener(type, handler, priority);
        }

        public void AddMessageListener(Type type, MsgHandler handler, int priority = 0)
		{
			Hashtable multiCast; // Hashtable<int, MsgHandler> 

            // Lists are created on first use and stay in the map even after their last handler is
            // removed.
            if (!m_handlers.TryGetValue(type,out multiCast))
            {
                multiCast = new Hashtable();
                m_handlers.Add(type, multiCast);
            }

            // A new priority gets its own slot; for an existing one the handler is appended to
            // that slot's multicast delegate, which then runs handlers in subscription order.
            int index = multiCast.IndexOfKey(priority);
            if (index == -1)
            {
             	multiCast.Add(priority, handler);
            }
            else
            {
                MsgHandler multicastHandler = multiCast.GetByIndex(index) as MsgHandler;

                if (multicastHandler != null)
                {
                    multicastHandler += handler;
                    multiCast.SetByIndex(index, multicastHandler);
                }
            }
        }

        public void RemoveMessageListener<M>(MsgHandler handler, int priority = 0) where M : Msg
        {
            Type type = typeof(M);
            RemoveMessageListener(type, handler, priority);
        }

        public void RemoveMessageListener(Type type, MsgHandler handler, int priority = 0)
        {
            Hashtable multiCast;
            if (!m_handlers.TryGetValue(type,out multiCast)) { return; }

            int index = multiCast.IndexOfKey(priority);
            if (index == -1){ return; }

			MsgHandler el = multiCast.GetByIndex(index) as MsgHandler;
            if (el != null)
            {
                // Delegate.Remove drops the last matching occurrence; if nothing remains the
                // priority key is removed, so an empty slot is never stored.
                el = Delegate.Remove(el, handler) as MsgHandler;
                if (el != null)
                {
                    multiCast.SetByIndex(index, el);
                }
                else
                {
                    multiCast.Remove(priority);
                }
            }
        }

        public void AddOrRemoveListener<M>(MsgHandler handler, Boolean val, int priority = 0) where M : Msg
        {
            if (val)
            {
                AddMessageListener<M>(handler, priority);
            }
            else
            {
                RemoveMessageListener<M>(handler, priority);
            }
        }

        public void FireMsg(Msg msg)
        {
            // Lookup is by exact runtime type, so a handler registered for a base class does not
            // receive derived messages.
            Type type = msg.GetType();
            Hashtable multiCast;
           
            if (!m_handlers.TryGetValue(type,out multiCast)) { return; }

			// SortedList keeps keys ascending, so walking indexes backwards runs larger priorities
			// first: with keys 0, 4399 and 4400 the order is 4400, 4399, then 0 (the default).
			int num = multiCast.Count;

            // fire higher priority message at first
            for (int i = num - 1 ; i >= 0; --i)
            {
                MsgHandler handler = multiCast.GetByIndex(i) as MsgHandler;

                if (handler != null)
                {
                    handler(msg, this);
                }
            }
        }

    }
}
