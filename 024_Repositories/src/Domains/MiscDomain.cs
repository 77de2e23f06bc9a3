/*
 * Puts three services, for feature flags, features and member messages, behind one class. Each is
 * taken from the FreshIOC container, and every call goes through DomainBase.CheckCacheAsync with a
 * string key. The flag and feature reads pass only a key. Every message operation and the ANR
 * interval read pass false for all three flags, and GetMessagesAsync also lists a 404
 * HttpRequestException as allowed.
 */
using FreshMvvm;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.MessageCenter;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository;
using Repository.Domains;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Repositories.Domains
{
    /// <summary>
    /// Implements all three interfaces it wraps, so callers can treat it as any one of the
    /// services.
    /// </summary>
    public class MiscDomain : DomainBase, IFeatureFlagService, IFeatureService, IMemberMessagesService
    {
        private IFeatureFlagService _featureFlagService;
        private IFeatureService _featureService;
        private IMemberMessagesService _memberMessagesService;

        public MiscDomain()
        {
            // All three services are resolved in the constructor, so each registration must exist
            // before a MiscDomain is created; a missing one fails construction rather than the
            // first call.
            _featureFlagService = FreshIOC.Container.Resolve<IFeatureFlagService>();
            _featureService = FreshIOC.Container.Resolve<IFeatureService>();
            _memberMessagesService = FreshIOC.Container.Resolve<IMemberMessagesService>();
        }

        public async Task<bool> GetFeatureFlagAsync(string key, string flag)
        {
            // The parameter named key is only one part of the cache key: key "k" and flag "f" give
            // "GetFeatureFlag:k:f", so each pair has its own entry.
            var hashKey = "GetFeatureFlag:" + key + ":" + flag;
            return await CheckCacheAsync(() =>
            {
                return _featureFlagService.GetFeatureFlagAsync(key, flag);
            }, hashKey);
        }

        public async Task<bool> GetMobileFeedbackPlatformFeatureFlagAsync()
        {
            // No arguments, so one constant label covers every caller, as with GetFeaturesAsync
            // below.
            return await CheckCacheAsync(() =>
            {
                return _featureFlagService.GetMobileFeedbackPlatformFeatureFlagAsync();
            }, "GetMobileFeedbackPlatformFeatureFlag");
        }

        public async Task<FeaturesDto> GetFeaturesAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _featureService.GetFeaturesAsync();
            }, "GetFeatures");
        }

        public async Task<List<MessageTrackDTO>> GetMessagesAsync(string memberId)
        {
            // Declares HttpRequestException with a 404 response as allowed for this call; how that
            // is handled is up to CheckCacheAsync.
            var exceptionList = new List<AllowedException>()
            {
                new AllowedException()
                    {
                        ExceptionType = typeof(HttpRequestException),
                        HttpRequestExceptionResponsesAllowed = new List<int>() { 404 }
                    }
            };

            // The key is the fixed label "GetMessagesAsync"; memberId does not enter it, and all
            // three flags are false.
            return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.GetMessagesAsync(memberId);
            }, "GetMessagesAsync", false, false, false, exceptionList);
        }

        public async Task<MessageTrackDTO> GetMessageDetailsAsync(string messageId)
        {
            // The key is the method name; messageId does not enter it.
            return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.GetMessageDetailsAsync(messageId);
            }, "GetMessageDetailsAsync",false, false, false);
        }

        public async Task<string> ArchiveMessageAsync(string messageId)
        {

             // As in the other message actions below, the label is the method's own name and the
             // messageId (and, for rating, the rating) never enters the key; every one passes
             // false for all three flags.
             return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.ArchiveMessageAsync(messageId);
            }, "ArchiveMessageAsync",false, false, false);
        }

        public async Task<string> MarkUnreadAsync(string messageId)
        {
             return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.MarkUnreadAsync(messageId);
            }, "MarkUnreadAsync",false, false, false);
        }
        
        public async Task<string> MarkReadAsync(string messageId)
        {
             return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.MarkReadAsync(messageId);
            }, "MarkReadAsync", false, false, false);
        }
        
        public async Task<string> RateMessageAsync(string messageId, string rating)
        {
             return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.RateMessageAsync(messageId,rating);
            }, "RateMessageAsync", false, false, false);
        }
        
        public async Task<string> StartActionAsync(string messageId)
        {
               return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.StartActionAsync(messageId);
            }, "StartActionAsync", false, false, false);
        }

        public async Task<string> CompleteActionAsync(string messageId)
        {
             return await CheckCacheAsync(() =>
            {
                return _memberMessagesService.CompleteActionAsync(messageId);
            }, "CompleteActionAsync", false, false, false); 
        }

        /// <summary>
        /// Read from the feature service rather than the flag service. Although it has no Async
        /// suffix, it returns a Task and is awaited like the rest.
        /// </summary>
        public async Task<string> GetAnrIntervalSetting()
        {
             return await CheckCacheAsync(() =>
            {
                return _featureService.GetAnrIntervalSetting();
            }, "GetAnrIntervalSetting", false, false, false);
              
        }
    }
}
