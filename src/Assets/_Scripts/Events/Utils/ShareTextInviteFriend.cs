/*
 * Event payload carrying one text string, set by the constructor.
 */
using UnityEngine;

namespace Assets._Scripts.Events.Utils
{
	internal class ShareTextInviteFriend
	{
		
		public string text;
		
		public ShareTextInviteFriend(string text)
		{
			this.text = text;
		}
	}
}
