/*
 * Tests the retrying request against a local stub that always answers 503. A failed attempt calls
 * the failure callback, and the next attempt comes only after about one second. After Cancel no
 * more attempts are made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Jalvevan.Server;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The retrying request behind the config load (job 2).</summary>
    public class WWWRetriableTests : Harness
    {
        [Fact]
        public void AFailedRequestCallsTheFailureCallbackAndRetriesAfterOneSecondUntilCancelled()
        {
            using var server = new HttpStub(503);
            // An attempt is a request with the User-Agent that WWWRetriable sends.
            System.Func<int> attempts = () => server.UserAgents.Count(agent => agent == WWWUtil.GetUserAgentString());
            var errors = new List<string>();
            int successes = 0;
            var retriable = new WWWRetriable(server.Url, new GameObject("host").AddComponent<MonoBehaviour>(),
                content => successes++, errors.Add);

            retriable.Start();
            Assert.True(StepUntil(() => errors.Count == 1));
            Assert.StartsWith("503", errors[0]);
            Assert.Equal(1, attempts());
            // At 0.5 s, with a short real-time sleep for a request to arrive, there is still one
            // attempt; a further 0.6 s takes the total to 1.1 s and brings the second.
            Engine.Step(0.5f);
            Thread.Sleep(100);
            Assert.Equal(1, attempts());
            Engine.Step(0.6f);
            Assert.True(StepUntil(() => errors.Count == 2));
            Assert.Equal(2, attempts());

            retriable.Cancel();
            // Three steps of 3.1 s, 9.3 s in all, would leave room for several more retries if
            // Cancel did not stop them.
            for (int i = 0; i < 3; i++)
            {
                Engine.Step(3.1f);
                Thread.Sleep(50);
            }
            Assert.Equal(2, attempts());
            Assert.Equal(2, errors.Count);
            Assert.Equal(0, successes);
        }
    }
}
