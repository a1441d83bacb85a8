namespace Assets._Scripts.Entities.DeepLinks
{
    public class AddFriendDeepLink : DeepLink
    {
        public readonly long friendcode;

        public AddFriendDeepLink(string url, long friendcode) : base(url)
        {
            this.friendcode = friendcode;
        }
    }
}
