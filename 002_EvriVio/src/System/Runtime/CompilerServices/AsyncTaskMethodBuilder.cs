using System;
using System.Threading.Tasks;

namespace System.Runtime.CompilerServices
{
    internal struct AsyncTaskMethodBuilder
    {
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
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult()
        {
            tcs.SetResult(null);
        }

        public void SetException(Exception exception)
        {
            tcs.SetException(exception);
        }
    }
}
