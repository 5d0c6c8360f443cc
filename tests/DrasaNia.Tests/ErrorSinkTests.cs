using System;
using System.Linq;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class ErrorSinkTests
    {
        [Fact]
        public void AnErrorReachesTheLogPool()
        {
            var before = PredicateCandidate.poolCandidate._IdentifierPage.Count;
            PredicateCandidate.CollectIterator(42, new InvalidOperationException("boom"));
            var entry = PredicateCandidate.poolCandidate._IdentifierPage.Last();
            Assert.Contains("boom", entry._InstanceAttribute);
        }
    }
}
