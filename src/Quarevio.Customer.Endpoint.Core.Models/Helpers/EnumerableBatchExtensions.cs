/*
 * Splits a sequence into consecutive batches, closing the current batch whenever adding the next
 * item would push its summed count or size past the given limits.
 */
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Helpers;

public static class EnumerableBatchExtensions
{
    /// <summary>
    /// Batches items into chunks that respect maximum item count and maximum accumulated size.
    /// </summary>
    public static List<List<T>> BatchByLimits<T>(
        this IEnumerable<T> items,
        Func<T, int> getItemCount,
        Func<T, int> getItemSize,
        long maxBatchCount,
        long maxBatchSize)
    {
        var batches = new List<List<T>>();
        var currentBatch = new List<T>();
        var currentCount = 0;
        var currentSize = 0;

        foreach (var item in items)
        {
            var itemCount = getItemCount(item);
            var itemSize = getItemSize(item);

            // Limits are checked before adding; for example, with maxBatchCount 10, items with
            // counts 4, 5, 3 give batches [4, 5] and [3], since 9 + 3 > 10.
            var wouldExceedCount = currentCount + itemCount > maxBatchCount;
            var wouldExceedSize = currentSize + itemSize > maxBatchSize;
            if (wouldExceedCount || wouldExceedSize)
            {
                // An item that alone exceeds a limit still goes into an empty batch, so a batch
                // can exceed the limits but never holds zero items; empty input yields an empty
                // list.
                if (currentBatch.Count > 0)
                {
                    batches.Add(currentBatch);
                    currentBatch = new List<T>();
                    currentCount = 0;
                    currentSize = 0;
                }
            }

            currentBatch.Add(item);
            currentCount += itemCount;
            currentSize += itemSize;
        }

        if (currentBatch.Count > 0)
        {
            batches.Add(currentBatch);
        }

        return batches;
    }
}
