using UnityEngine;

namespace Assets._Scripts.Events.Tournements
{
	internal class ShowTournamentPanel
	{
		
	}
}
