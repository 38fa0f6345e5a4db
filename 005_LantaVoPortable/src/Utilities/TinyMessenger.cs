using System;

namespace LantaVo.Portable.Utilities
{
    #region TinyMessageProxy classes

    /// <summary>
    /// Messenger Hub Delivery Proxy
    /// 
    /// Used to proxy delivery of the message to the subscriber delivery action.
    /// </summary>
    public interface ITinyMessageProxy
    {
        /// <summary>
        /// Deliver the Message
        /// </summary>
        /// <param name="message">Message to be delivered</param>
        /// <param name="subscription">Subscription delivery action to proxy</param>
        void Deliver(ITinyMessage message, ITinyMessageSubscription subscription);
    }

    #endregion

    #region TinyMessage classes

    /// <summary>
    /// Tiny Messenger Message
    /// 
    /// Base message
    /// </summary>
    public interface ITinyMessage
    {
        /// <summary>
        /// Message source
        /// </summary>
        object Sender { get; }
    }

    #endregion

    #region TinyMessageSubscription classes

    /// <summary>
    /// Tiny Message Subscription
    /// 
    /// Tracks and invokes message subscription delivery
    /// </summary>
    public interface ITinyMessageSubscription
    {
        /// <summary>
        /// Subscription token
        /// </summary>
        TinyMessageSubscriptionToken SubscriptionToken { get; }

        /// <summary>
        /// Checks if message delivery should be attempted
        /// </summary>
        /// <param name="message">Message to check</param>
        /// <returns>True if delivery should be attempted, false otherwise</returns>
        bool ShouldAttemptDelivery(ITinyMessage message);

        /// <summary>
        /// Deliver the message
        /// </summary>
        /// <param name="message">Message to be delivered</param>
        void Deliver(ITinyMessage message);
    }

    #endregion

    #region ITinyMessengerHub

    /// <summary>
    /// Tiny Messenger Hub implementation
    /// </summary>
    public interface ITinyMessengerHub
    {
        /// <summary>
        /// Subscribe to a message type with the given destination and delivery action with default
        /// filter
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination, delivery action and message proxy.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="proxy">The message proxy to use (if null message delivery will not be proxied)</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination and delivery action with default
        /// filter with an option to set a strong reference to the provided delivery action.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="useStrongReferences">
        /// Use strong references to the message delivery action if true; otherwise a weak reference
        /// is used.
        /// </param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            bool useStrongReferences) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination  and delivery action with default
        /// filter with an option to set a strong reference to the provided delivery action and a
        /// proxy for the delivery action.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="useStrongReferences">
        /// Use strong references to the message delivery action if true; otherwise a weak reference
        /// is used.
        /// </param>
        /// <param name="proxy">The message proxy to use (if null message delivery will not be proxied)</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            bool useStrongReferences,
            ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination, delivery action and message filter.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="messageFilter">Message filter</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            Func<TMessage, bool> messageFilter) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination, delivery action and message filter.
        /// Also messages can be "proxied" using the given proxy; this means the message itself will delivered
        /// using the given proxy's Deliver method, which subsequently needs to call message.Deliver.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="messageFilter">Message filter</param>
        /// <param name="proxy">The message proxy to use (if null message delivery will not be proxied)</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            Func<TMessage, bool> messageFilter,
            ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination, delivery action and message filter with
        /// an option to set a strong reference to the provided delivery action.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="messageFilter">Message filter</param>
        /// <param name="useStrongReferences">
        /// Use strong references to the message delivery action if true; otherwise a weak reference
        /// is used.
        /// </param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            Func<TMessage, bool> messageFilter,
            bool useStrongReferences) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Subscribe to a message type with the given destination, delivery action and message filter with
        /// an option to set a strong reference to the provided delivery action. Also messages
        /// can be "proxied" using the given proxy; this means the message itself will delivered
        /// using the given proxy's Deliver method, which subsequently needs to call message.Deliver.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="deliveryAction">Delivery action</param>
        /// <param name="messageFilter">Message filter</param>
        /// <param name="useStrongReferences">
        /// Use strong references to the message delivery action if true; otherwise a weak reference
        /// is used.
        /// </param>
        /// <param name="proxy">The message proxy to use (if null message delivery will not be proxied)</param>
        /// <returns>Message subscription token</returns>
        TinyMessageSubscriptionToken Subscribe<TMessage>(
            Action<TMessage> deliveryAction,
            Func<TMessage, bool> messageFilter,
            bool useStrongReferences,
            ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Unsubscribe from a particular message type.
        /// 
        /// Does not throw an exception if the subscription is not found.
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="subscriptionToken">Message subscription</param>
        void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken)
            where TMessage : class, ITinyMessage;

        /// <summary>
        /// Publish a message to any subscribers
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="message">Message instance</param>
        void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Publish a message to any subscribers asynchronously
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="message">Message instance</param>
        void PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Publish a message to any subscribers asynchronously
        /// </summary>
        /// <typeparam name="TMessage">Type of message</typeparam>
        /// <param name="message">Message instance</param>
        /// <param name="callback">Method to be called when all subscriptions have been called</param>
        void PublishAsync<TMessage>(TMessage message, AsyncCallback callback)
            where TMessage : class, ITinyMessage;
    }

    #endregion
}
