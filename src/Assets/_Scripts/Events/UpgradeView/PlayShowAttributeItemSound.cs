/*
 * Empty event type with no fields; its type alone is the message.
 */
using UnityEngine;

namespace Assets._Scripts.Events.UpgradeView
{
	internal class PlayShowAttributeItemSound
	{
		
	}
}
