/*
 * Event payload with one flag, withCloudLoad, set by its constructor.
 */
using UnityEngine;

namespace Assets._Scripts.Events.Social
{
	public class SocialLogin
	{
		public bool withCloudLoad;

		public SocialLogin(bool withCloudLoad)
		{
			this.withCloudLoad = withCloudLoad;
		}
	}
}
