/*
 * Dequeues the leading run of items that match a predicate, counting the run first because a queue
 * cannot be changed while it is being enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quarevio.Utility.Extensions
{
    public static class CollectionExtensions
    {
        public static int RemoveWhile<T>(this Queue<T> q, System.Func<T, bool> predicate)
        {
            int count = q.TakeWhile(predicate).Count();
            for (int i = 0; i < count; i++)
            {
                q.Dequeue();
            }
            return count;
        }
    }
}
