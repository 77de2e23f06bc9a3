/*
 * Raw transaction result: untyped questions, error state, the next challenge codes and lock flags.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.KBA.Responses
{
    public class KbaTransactionResponse
    {
        /// <summary>
        /// Entries are untyped objects, so callers must cast or map them before use.
        /// </summary>
        public List<object> Questions {get;set;}
        public bool IsError {get;set;}
        public string ResultDescription {get;set;}
        /// <summary>
        /// Next-challenge values stay raw ints here, not enum values.
        /// </summary>
        public int ChallengeTypeNextOption {get;set;}
        public int ChallengeTypeNext {get;set;}
        public bool ChallengeLocked {get;set;}
        public bool IsLocked {get;set;}
        public bool LockoutEnabled {get;set;}
  
  }
}
