/*
 * Event payload carrying a StartUpErrorType, which the constructor stores in _error_type.
 */
using Assets._Scripts.Entities.Enums;
using UnityEngine;

namespace Assets._Scripts.Events.StartUp
{
	internal class StartUpError
	{
		public StartUpErrorType _error_type;
		public StartUpError(StartUpErrorType error_type)
		{
			_error_type = error_type;
		}
	}
}
