/*
 * String-keyed event bus. Listeners register per event name through AddListener, and SendEvent
 * calls every listener for that name and then every listener registered under
 * GameTrackerEventTypes.ALL. RemoveListener does not touch the live lists. It queues the callback
 * in m_pCallbacksToRemove, and SafeRemoveCallbacks applies the queue at the start of the next
 * SendEvent or HasListener. A callback can therefore remove itself or others during dispatch
 * without changing the list being iterated.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameTracker : Singleton<GameTracker>
{
    /// <summary>
    /// Listeners receive the event name and the payload, which may be null.
    /// </summary>
    public delegate void CallBack(string strEvent, object pParams);

    /// <summary>
    /// Live listener lists per event name; AddListener keeps each callback in a list at most once.
    /// </summary>
    private Dictionary<string, List<CallBack>> m_pCallbacks = null;
    /// <summary>
    /// Removals queued by RemoveListener and not yet applied.
    /// </summary>
    private Dictionary<string, List<CallBack>> m_pCallbacksToRemove = null;

    public GameTracker()
    {
        m_pCallbacks = new Dictionary<string, List<CallBack>>();
        m_pCallbacksToRemove = new Dictionary<string, List<CallBack>>();
    }

    public void AddListener(string strType, CallBack pCallback)
    {
        if (!m_pCallbacks.ContainsKey(strType))
        {
            m_pCallbacks[strType] = new List<CallBack>();
        }

        // Re-adding cancels a queued removal, so Remove then Add before the next send leaves the
        // listener registered.
        if (m_pCallbacksToRemove.ContainsKey(strType))
        {
            m_pCallbacksToRemove[strType].RemoveAll(c => c == pCallback);
        }

        if (!m_pCallbacks[strType].Contains(pCallback))
        {
            m_pCallbacks[strType].Add(pCallback);
        }
    }

    /// <summary>
    /// Queues the callback only if it is currently registered; it keeps receiving events until the
    /// next SendEvent or HasListener flushes the queue.
    /// </summary>
    public void RemoveListener(string strType, CallBack pCallback)
    {
        if (m_pCallbacks.ContainsKey(strType))
        {
            if (m_pCallbacks[strType].Contains(pCallback))
            {
                if (!m_pCallbacksToRemove.ContainsKey(strType))
                {
                    m_pCallbacksToRemove[strType] = new List<CallBack>();
                }

                m_pCallbacksToRemove[strType].Add(pCallback);
            }
        }
    }

    public bool HasListener(string strType, CallBack pCallback)
    {
        // Flushing first makes a queued removal report false here.
        SafeRemoveCallbacks();
        if (m_pCallbacks.ContainsKey(strType))
        {
            return m_pCallbacks[strType].Contains(pCallback);
        }

        return false;
    }

    private void SafeRemoveCallbacks()
    {
        foreach(var pair in m_pCallbacksToRemove) //clear elements that should be removed
        {
            foreach(CallBack pCallBack in m_pCallbacksToRemove[pair.Key])
            {
                // The key always exists here because RemoveListener only queues names already
                // present in m_pCallbacks.
                m_pCallbacks[pair.Key].Remove(pCallBack);
            }
        }

        m_pCallbacksToRemove.Clear();
    }

    public void SendEvent(string strEvent, object pParams = null)
    {
        // Applies pending removals before iterating, so listeners removed during an earlier
        // dispatch are skipped.
        SafeRemoveCallbacks();

        if (m_pCallbacks.ContainsKey(strEvent))
        {
            foreach (CallBack pCallBack in m_pCallbacks[strEvent])
            {
                pCallBack(strEvent, pParams);
            }
        }

        // Listeners under ALL run after the specific ones and receive the real event name.
        if (m_pCallbacks.ContainsKey(GameTrackerEventTypes.ALL))
        {
            foreach (CallBack pCallBack in m_pCallbacks[GameTrackerEventTypes.ALL])
            {
                pCallBack(strEvent, pParams);
            }
        }

    }

    /// <summary>
    /// Two values reach the listeners as an object[] of both.
    /// </summary>
    public void SendEvent(string strEvent, object pFirst, object pSecond)
    {
        SendEvent(strEvent, new object[] { pFirst, pSecond });
    }
}
