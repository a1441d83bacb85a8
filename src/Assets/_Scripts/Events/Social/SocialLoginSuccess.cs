/*
 * Event payload holding a name, an id and an isrelog flag, all set by the constructor.
 */
using UnityEngine;

namespace Assets._Scripts.Events.Social
{
	internal class SocialLoginSuccess
	{
		public string name;

		public string id;

		public bool isrelog;

		public SocialLoginSuccess(string name, string id, bool isrelog)
		{
			this.name = name;
			this.id = id;
			this.isrelog = isrelog;
		}
	}
}
