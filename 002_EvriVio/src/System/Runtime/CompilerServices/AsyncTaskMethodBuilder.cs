/*
 * Supplies the builder structs the C# compiler uses for async methods returning Task and
 * Task<TResult>. Each builder wraps a TaskCompletionSource. Create makes it, Start runs the state
 * machine's first MoveNext inline on the caller's thread, and SetResult or SetException completes
 * the task the caller already holds. Only the generic builder can register continuations for
 * awaits.
 */
using System;
using System.Threading.Tasks;

namespace System.Runtime.CompilerServices
{
    internal struct AsyncTaskMethodBuilder
    {
        /// <summary>
        /// This is a reference type, so copies of the struct, such as the one boxed in
        /// AwaitOnCompleted, still complete the same task. A default instance not made by Create
        /// has null here, and its members throw NullReferenceException.
        /// </summary>
        private TaskCompletionSource<object> tcs;

        public Task Task
        {
            get
            {
                return tcs.Task;
            }
        }

        public static AsyncTaskMethodBuilder Create()
        {
            AsyncTaskMethodBuilder builder;
            builder.tcs = new TaskCompletionSource<object>();
            return builder;
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            // There is no context capture or thread switch: code up to the first incomplete await
            // runs before the async method returns.
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult()
        {
            // The object-typed source needs some value, and null is used because the non-generic
            // task has no result.
            tcs.SetResult(null);
        }

        public void SetException(Exception exception)
        {
            tcs.SetException(exception);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    internal struct AsyncTaskMethodBuilder<TResult>
    {
        private TaskCompletionSource<TResult> tcs;

        public Task<TResult> Task
        {
            get
            {
                return tcs.Task;
            }
        }

        public static AsyncTaskMethodBuilder<TResult> Create()
        {
            AsyncTaskMethodBuilder<TResult> builder;
            builder.tcs = new TaskCompletionSource<TResult>();
            return builder;
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            // Boxing copies the state machine to the heap, so the awaiter's callback can call
            // MoveNext after this stack frame is gone.
            IAsyncStateMachine boxed = stateMachine;
            awaiter.OnCompleted(boxed.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            IAsyncStateMachine boxed = stateMachine;
            awaiter.UnsafeOnCompleted(boxed.MoveNext);
        }

        public void SetResult(TResult result)
        {
            tcs.SetResult(result);
        }

        public void SetException(Exception exception)
        {
            tcs.SetException(exception);
        }
    }
}
