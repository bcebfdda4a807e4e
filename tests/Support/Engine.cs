using System;
using System.Threading;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Support
{
    /// <summary>
    /// Each test starts on a fresh engine, with the hot-update module loaded as StartController loads it.
    /// </summary>
    public abstract class EngineTest : IDisposable
    {
        protected EngineTest()
        {
            EngineLoop.Reset();
            AssemblyManager.Instance.OnInit(typeof(OzFactoryRegistorImpl).Assembly);
        }

        /// <summary>Runs frames until the condition holds (the socket threads need real time).</summary>
        protected static bool Pump(Func<bool> done, Action frame = null, int ms = 5000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(ms);
            while (DateTime.UtcNow < until)
            {
                frame?.Invoke();
                EngineLoop.RunFrame(0.02f);
                if (done()) return true;
                Thread.Sleep(5);
            }
            return false;
        }

        public virtual void Dispose()
        {
            EngineLoop.Reset();
        }
    }
}
