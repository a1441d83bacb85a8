/*
 * Event payload carrying one text string, set by the constructor.
 */
using UnityEngine;

namespace Assets._Scripts.Events.Utils
{
	internal class ShareScreenshot
	{
		public string text;

		public ShareScreenshot(string text)
		{
			this.text = text;
		}
		
	}
}
