/*
 * Holds a token string, stored by the only constructor as passed.
 */
namespace Assets._Scripts.Events.PushNotification {
    public class PushNotificationTokenAvailable
    {
        public string token;

        public PushNotificationTokenAvailable(string token) {
            this.token = token;
        }
    }
}
