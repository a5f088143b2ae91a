/*
 * Creates transaction scopes whose ambient transaction flows across awaits. Required joins an
 * existing transaction or starts a new one, while Suppress runs its code outside any transaction.
 */
using System.Transactions;

namespace Quarevio.Core.Transactions;

public static class TransactionHelper
{
    public static TransactionScope CreateTransactionScope(IsolationLevel isolationLevel = IsolationLevel.ReadCommitted)
        => new(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = isolationLevel }, TransactionScopeAsyncFlowOption.Enabled);

    public static TransactionScope SuppressTransactionScope()
        => new(TransactionScopeOption.Suppress, TransactionScopeAsyncFlowOption.Enabled);
}
