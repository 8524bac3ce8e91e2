/*
 * Process-wide in-memory cache with sliding five-minute expiry, handed out through Instance()
 * while the protected constructor blocks outside creation. Adds, removals, clears and reads take
 * one static lock around a dictionary of CacheEntry objects. Each successful Get moves the entry's
 * stamp forward, so entries read often stay alive.
 */
using System;
using System.Collections.Generic;

namespace Quatadex.Mobile.Core.Cache
{
    public class InMemoryCache : ICache
    {
        private readonly IDictionary<string, CacheEntry> cacheEntries = new Dictionary<string, CacheEntry>();

        private static readonly object locker = new object();
        private static InMemoryCache _instance;

        public static InMemoryCache Instance()
        {
            _instance = _instance ?? new InMemoryCache();

            return _instance;
        }

        protected InMemoryCache()
        {
        }

        public void AddUpdate<T>(string key, T data)
        {
            lock (locker)
            {
                if (cacheEntries.ContainsKey(key))
                {
                    cacheEntries.Remove(key);
                }

                cacheEntries.Add(key, new CacheEntry(data));
            }
        }

        public void Remove(string key)
        {
            lock (locker)
            {
                if (cacheEntries.ContainsKey(key))
                {
                    cacheEntries.Remove(key);
                }
            }
        }

        public bool ClearCache()
        {
            lock (locker)
            {
                cacheEntries.Clear();
            }
            return true;
        }

        public bool ContainsKey(string key)
        {
            return cacheEntries.ContainsKey(key);
        }

        public T Get<T>(string key)
        {
            T result = default(T);
            lock (locker)
            {
                if (cacheEntries.ContainsKey(key))
                {
                    var entry = cacheEntries[key];
                    // An entry stays live for under five minutes after its stamp: stamped at
                    // minute 0 and read at minute 4, it is returned and restamped to 4; read at
                    // minute 6 instead, it is removed and default(T) is returned.
                    if (entry.Creation.Add(new TimeSpan(0, 5, 0)) > DateTime.Now)
                    {
                        entry.Refresh();
                        // The cast throws InvalidCastException if the stored value is not a T.
                        result = (T)entry.Entry;
                    }
                    else
                    {
                        cacheEntries.Remove(key);
                    }
                }
            }

            return result;
        }
    }
}
