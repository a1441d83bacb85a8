/*
 * Handles a user's inbox on the server: loading it, counting new messages, claiming a gift,
 * deleting a message and marking one as read. Loading and counting are GETs with their ids in the
 * path. Claiming and deleting POST a DTO body, while marking as read POSTs with only the id in the
 * path.
 */
using System;
using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Messages;
using Assets._Scripts.Server.Security;

namespace Assets._Scripts.Server.Services
{
    public class MessageService : BaseService
    {
        /// <summary>
        /// Each read creates a separate MessageService instance.
        /// </summary>
        public static MessageService Instance
        {
            get { return new MessageService(); }
        }

        public void LoadMessages(long userid, Action<MessagesDto, PageDto<MessagesDto>> success,
            Action<Exception> error)
        {

            // The last path segment is Md5.encrypt applied to the user id's decimal text followed
            // by SecretString.secret, so a given user id always produces the same path.
            Call<MessagesDto, MessagesDto>(RequestType.Get, "v1/Messages/loadmessages/" + userid + "/" + Md5.encrypt(userid.ToString() + SecretString.secret), null, success, error);
        }

        public void GetNewMessageCount(long userid, long lastglobalemessageid, Action<NewMessageCountDto, PageDto<NewMessageCountDto>> success,
            Action<Exception> error)
        {
            // Both ids are written into the path with default long formatting. For example, user 5
            // and last id 120 give "v1/Messages/getnewmessagecount/5/120".
            Call<NewMessageCountDto, NewMessageCountDto>(RequestType.Get, "v1/Messages/getnewmessagecount/" + userid + "/"+ lastglobalemessageid, null, success, error);
        }

        public void ClaimGift(ClaimGiftDto claimgiftdto, Action<GiftDto, PageDto<GiftDto>> success,
            Action<Exception> error)
        {
            Call(RequestType.Post, "v1/Messages/claimgift", claimgiftdto, success, error);
        }

        public void DeleteMessage(DeleteMessageDto deletemessagedto, Action<SuccessRespondDto, PageDto<SuccessRespondDto>> success,
            Action<Exception> error)
        {
            Call(RequestType.Post, "v1/Messages/deletemessage", deletemessagedto, success, error);
        }
        public void SetMessageToReaded(long id, Action<EmptyDto, PageDto<EmptyDto>> success,
            Action<Exception> error)
        {
            // The type arguments are named explicitly because the body is null, so they cannot be
            // inferred.
            Call<EmptyDto, EmptyDto>(RequestType.Post, "v1/Messages/setmessagereaded/"+id, null, success, error);
        }
    }
}
