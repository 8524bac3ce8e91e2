/*
 * Wraps a cached object with a local-time stamp; Refresh resets it, and InMemoryCache uses that
 * for sliding five-minute expiry.
 */
using System;

namespace Quatadex.Mobile.Core.Cache
{
    public class CacheEntry
    {
        public DateTime Creation { get; private set; }

        public object Entry { get; set; }

        public CacheEntry()
        {
            Creation = DateTime.Now;
        }

        public CacheEntry(object entry)
        : this()
        {
            Entry = entry;
        }

        public void Refresh()
        {
            Creation = DateTime.Now;
        }
    }
}
