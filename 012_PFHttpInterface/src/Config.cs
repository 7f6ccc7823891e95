using System.Collections.Concurrent;
using System.Configuration;

namespace PFHttpInterface
{
    public class Config
    {
        private static ConcurrentDictionary<string, string> dic = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Caches each key's first read, including null for a missing key, so later app setting
        /// changes go unseen until restart.
        /// </summary>
        public static string GetString(string key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }

            var value = ConfigurationManager.AppSettings[key];

            dic.TryAdd(key, value);

            return value;
        }
    }
}
