// Stand-in for MvvmCross (not served here): the messenger plugin (publish/subscribe by message
// type, tokens to unsubscribe, weak or strong subscriptions, optional tag filter).
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; }
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly Action _dispose;

        public MvxSubscriptionToken(Guid id, Action dispose)
        {
            Id = id;
            _dispose = dispose;
        }

        public Guid Id { get; }

        public void Dispose() => _dispose();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;

        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;

        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken)
            where TMessage : MvxMessage;

        void Publish<TMessage>(TMessage message, string tag = null)
            where TMessage : MvxMessage;

        void Publish(MvxMessage message, string tag = null);
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private sealed class Subscription
        {
            public Guid Id;
            public Type MessageType;
            public string Tag;
            public bool OnMainThread;
            public object Strong;
            public WeakReference Weak;

            public Delegate Action => (Delegate)(Strong ?? Weak.Target);
        }

        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, false);

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, true);

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken)
            where TMessage : MvxMessage
            => Remove(subscriptionToken.Id);

        public void Publish<TMessage>(TMessage message, string tag = null)
            where TMessage : MvxMessage
            => Publish((MvxMessage)message, tag);

        public void Publish(MvxMessage message, string tag = null)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            List<Subscription> targets;
            lock (_subscriptions)
            {
                // Weak subscriptions whose action was collected are dropped.
                _subscriptions.RemoveAll(s => s.Action == null);
                // A subscription for a base type of the message gets it here too, whereas
                // MvvmCross delivers a message only to the subscriptions made for its exact type.
                targets = _subscriptions.Where(s => s.MessageType.IsInstanceOfType(message) && (tag == null || s.Tag == null || s.Tag == tag)).ToList();
            }
            foreach (var subscription in targets)
            {
                var action = subscription.Action;
                if (action == null)
                    continue;
                if (subscription.OnMainThread)
                    _ = Dispatcher.ExecuteOnMainThreadAsync(() => action.DynamicInvoke(message));
                else
                    action.DynamicInvoke(message);
            }
        }

        private static IMvxMainThreadAsyncDispatcher Dispatcher
            => Mvx.IoCProvider.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher) ? dispatcher : new MvxMainThreadAsyncDispatcher();

        private MvxSubscriptionToken Add<TMessage>(Action<TMessage> deliveryAction, MvxReference reference, string tag, bool onMainThread)
        {
            if (deliveryAction == null)
                throw new ArgumentNullException(nameof(deliveryAction));
            var subscription = new Subscription
            {
                Id = Guid.NewGuid(),
                MessageType = typeof(TMessage),
                Tag = tag,
                OnMainThread = onMainThread,
                Strong = reference == MvxReference.Strong ? deliveryAction : null,
                Weak = reference == MvxReference.Weak ? new WeakReference(deliveryAction) : null
            };
            lock (_subscriptions)
                _subscriptions.Add(subscription);
            // The token holds the action, so a weak subscription lives as long as its token.
            return new MvxSubscriptionToken(subscription.Id, () =>
            {
                GC.KeepAlive(deliveryAction);
                Remove(subscription.Id);
            });
        }

        private void Remove(Guid id)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.Id == id);
        }
    }
}
