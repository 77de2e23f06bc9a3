/*
 * Pairs an exception type with codes whose presence in its message stops DomainBase tracking it.
 */
using System;
using System.Collections.Generic;

namespace Repositories
{
    public class AllowedException
    {
        public Type ExceptionType { get; set; }

        public List<int> HttpRequestExceptionResponsesAllowed { get; set; }
    }
}
