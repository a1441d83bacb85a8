/*
 * Event payload with one flag, free, which defaults to true when omitted.
 */
using UnityEngine;

namespace Assets._Scripts.Events.Spinner
{
	internal class SpinnSpinner
	{
		public bool free;
		public SpinnSpinner(bool free = true)
		{
			this.free = free;
		}
	}
}
