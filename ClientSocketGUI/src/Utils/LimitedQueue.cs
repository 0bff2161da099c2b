namespace ClientSocketGUI.Utils
{
    using System.Collections.Generic;

    /// <summary>
    /// The limited queue.
    /// </summary>
    /// <typeparam name="T">Type</typeparam>
    public class LimitedQueue<T> : Queue<T>
    {
        /// <summary>
        /// The _limit.
        /// </summary>
        private int _limit = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="LimitedQueue{T}"/> class.
        /// </summary>
        /// <param name="limit">
        /// The limit.
        /// </param>
        public LimitedQueue(int limit)
            : base(limit)
        {
            // The limit is also used as the initial capacity; a negative limit makes the base
            // constructor throw.
            Limit = limit;
        }

        /// <summary>
        /// Gets or sets the limit.
        /// </summary>
        public int Limit
        {
            get => this._limit;
            set => this._limit = value;
        }

        /// <summary>
        /// The enqueue.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        public void Enqueue(T item)
        {
            // The oldest item is dropped first, so Count stays within Limit. This holds only when
            // called through LimitedQueue, since the method hides Queue.Enqueue.
            if (Count >= this.Limit)
            {
                Dequeue();
            }

            base.Enqueue(item);
        }
    }
}
