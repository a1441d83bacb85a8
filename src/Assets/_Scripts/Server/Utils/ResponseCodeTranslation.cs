/*
 * Turns numeric server result codes into localized text from ScriptLocalization.Infos, with one
 * static switch per operation. The same number means different things per operation: 30 gives
 * YOUAREALREADYFRIENDS for adding a friend, GIFTALREADYSENDED for gifts and JOINSUCCESS for
 * tournaments. The caller must therefore use the method that matches the request it sent. Any
 * unlisted code returns the literal "UNKOW", which is not localized.
 */
using I2.Loc;

namespace Assets._Scripts.Server.Utils
{
    class ResponseCodeTranslation
    {

        /// <summary>
        /// Recognises 10, 30, 50 and 100, and only 10 maps to a success message.
        /// </summary>
        public static string AddFriendResponseTranslation( int code )
        {
            switch(code)
            {
                case 10:
                    return ScriptLocalization.Infos.ADDFRIENDSUCCESS;
                case 30:
                    return ScriptLocalization.Infos.YOUAREALREADYFRIENDS;
                case 50:
                    return ScriptLocalization.Infos.NOPLAYERFROUNDWITHFREIDNCODE;
                case 100:
                    return ScriptLocalization.Infos.MAXFRIENDSREACHED;
                default:
                    return "UNKOW";
            }
        }

        /// <summary>
        /// Here 10 is a failure (not friends) and 50 is success, the reverse of their meaning when
        /// adding a friend.
        /// </summary>
        public static string SendGiftResponseTranslation( int code )
        {
            switch( code )
            {
                case 10:
                    return ScriptLocalization.Infos.YOUARENOFREINDS;
                case 30:
                    return ScriptLocalization.Infos.GIFTALREADYSENDED;
                case 50:
                    return ScriptLocalization.Infos.GIFTSENDED;
                default:
                    return "UNKOW";
            }
        }

        public static string JoinTournamentTranslation( int code )
        {
            switch(code)
            {
                case 10:
                    return ScriptLocalization.Infos.TOURNAMENTALREADYENDED;
                case 20:
                    return ScriptLocalization.Infos.ERRORTRYAGAIN;
                case 30:
                    return ScriptLocalization.Infos.JOINSUCCESS;
                case 40:
                    return ScriptLocalization.Infos.YOUALREADYTAKEPARTINTHISTOURNAMENT;
                default:
                    return "UNKOW";
            }
        }

        /// <summary>
        /// Codes 10 and 20 match JoinTournamentTranslation, 30 means the card was sent, and 40
        /// falls to the default.
        /// </summary>
        public static string SendCardToTournament( int code )
        {
            switch(code)
            {
                case 10:
                    return ScriptLocalization.Infos.TOURNAMENTALREADYENDED;
                case 20:
                    return ScriptLocalization.Infos.ERRORTRYAGAIN;
                case 30:
                    return ScriptLocalization.Infos.CARDSENDED;
                default:
                    return "UNKOW";
            }
        }
    }
}
