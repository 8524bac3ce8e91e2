/*
 * Keyed store contract: add or replace, remove, typed read, key test, clear-all.
 */
namespace Quatadex.Mobile.Core.Cache
{
    public interface ICache
    {
        void AddUpdate<T>(string key, T data);

        void Remove(string key);

        T Get<T>(string key);

        bool ContainsKey(string key);

        bool ClearCache();
    }
}
