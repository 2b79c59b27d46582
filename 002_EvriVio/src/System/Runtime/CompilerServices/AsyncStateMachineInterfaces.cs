/*
 * Declares internal interfaces matching the runtime's async state-machine and awaiter contracts:
 * MoveNext advances a machine, and OnCompleted registers a continuation.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace System.Runtime.CompilerServices;
internal interface IAsyncStateMachine
{
    void MoveNext();
    void SetStateMachine(IAsyncStateMachine stateMachine);
}

internal interface INotifyCompletion
{
    void OnCompleted(Action continuation);
}

internal interface ICriticalNotifyCompletion : INotifyCompletion
{
    [SecurityCritical]
    void UnsafeOnCompleted(Action continuation);
}
