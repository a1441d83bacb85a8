using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Server.Events;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Messages
{
    public class MessagesService : SystemServiceMonoBehavior
    {
        private List<Message> messages = new List<Message>();
        private MESSAGE_VISIBILITY filter = MESSAGE_VISIBILITY.ALL;
        private int newmessagecount;

        public override void Setup()
        {
            base.Setup();

            this.OnEvent<MessagesLoadedSuccess>().Subscribe(a =>
            {
                messages = a.messages.Select(Message.fromDto).ToList();
                publishMessages();
            }).AddTo(Disposer);

            this.OnEvent<ChangeMessageFilter>().Subscribe(a =>
            {
                filter = a.newfilter;
                publishMessages();
            }).AddTo(Disposer);

            this.OnEvent<OpenMessage>().Subscribe(a =>
            {
                this.Publish(new ShowSimpleMessagePanel(a.message));
                if (!a.message.Readed)
                {
                    a.message.Readed = true;
                    this.Publish(new SetMessageToReaded(a.message));
                    this.Publish(new UpdateMessages());
                    this.Publish(new NewMessageCountChanged(newmessagecount - 1));
                }
            }).AddTo(Disposer);

            this.OnEvent<DeleteMessage>().Subscribe(a =>
            {
                this.Publish(new DeleteMessageFromServer(a.message));
            }).AddTo(Disposer);

            this.OnEvent<MessageDeletedSuccess>().Subscribe(a =>
            {
                messages.Remove(a.message);
                publishMessages();
            }).AddTo(Disposer);

            this.OnEvent<ClaimGiftSuccess>().Subscribe(a =>
            {
                a.message.Claimed = true;
                this.Publish(new UpdateMessages());
            }).AddTo(Disposer);

            this.OnEvent<ClaimGiftFailed>().Subscribe(_ =>
            {
                this.Publish(new UpdateMessages());
            }).AddTo(Disposer);

            this.OnEvent<NewMessageCountChanged>().Subscribe(a =>
            {
                newmessagecount = a.count;
            }).AddTo(Disposer);

            this.OnEvent<AddToNewMessageCount>().Subscribe(a =>
            {
                this.Publish(new NewMessageCountChanged(newmessagecount + a.count));
            }).AddTo(Disposer);
        }

        private void publishMessages()
        {
            this.Publish(new MessagesChanged(messages.Where(m => m.isVisible(filter)).ToList()));
            this.Publish(new NewMessageCountChanged(messages.Count(m => !m.Readed)));
        }
    }
}
