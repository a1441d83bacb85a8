/*
 * Loads a user's tournament, joins a tournament and submits a card. Loading and joining are GETs
 * with their ids in the path, while sending a card POSTs a SendCardToTournamentDto.
 */
using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Tournament;
using System;

namespace Assets._Scripts.Server.Services
{
    public class TournamentService : BaseService
    {
        
        /// <summary>
        /// Returns a fresh TournamentService on every access.
        /// </summary>
        public static TournamentService Instance
		{
			get{ return new TournamentService (); }
		}

		public void LoadTournament(long userid, Action<TournamentDto, PageDto<TournamentDto>> success, Action<Exception> error)
		{
			Call<TournamentDto, TournamentDto> (RequestType.Get, "v1/Tournament/" + userid, null, success, error);
		}

		public void JoinTournament(long tournamentid, long userid,
			Action<JoinTournamentResponseDto, PageDto<JoinTournamentResponseDto>> success, Action<Exception> error)
		{
			// The tournament id comes before the fixed "join" segment and the user id after it.
			// For example, tournament 7 and user 42 give "v1/Tournament/7/join/42".
			Call<JoinTournamentResponseDto, JoinTournamentResponseDto> (RequestType.Get, "v1/Tournament/" + tournamentid + "/join/" + userid, null, success, error);
		}

		public void SendCardToTournament(SendCardToTournamentDto sendDto,
			Action<SendCardToTournamentResponseDto, PageDto<SendCardToTournamentResponseDto>> success, Action<Exception> error)
		{
			Call (RequestType.Post, "v1/Tournament/card/send", sendDto, success, error );
		}
    }
}
