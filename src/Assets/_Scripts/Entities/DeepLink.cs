using System;
using Assets._Scripts.Entities.DeepLinks;

namespace Assets._Scripts.Entities
{
    public class DeepLink
    {
        public readonly string url;

        public DeepLink(string url)
        {
            this.url = url;
        }

        public static DeepLink parse(string url)
        {
            Uri uri = new Uri(url);
            if (uri.Host == "addfriend")
            {
                return new AddFriendDeepLink(url, Convert.ToInt64(uri.AbsolutePath.Trim('/')));
            }
            return new DeepLink(url);
        }
    }
}
