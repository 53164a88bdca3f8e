/*
 * Base for messages that each carry a non-null sender.
 */
using System;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            if (sender == null) throw new ArgumentNullException("sender");

            Sender = sender;
        }

        /// <summary>
        /// Set only in the constructor, so it is never null.
        /// </summary>
        public object Sender { get; private set; }
    }
}
