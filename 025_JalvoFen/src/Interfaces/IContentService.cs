/*
 * Declares six asynchronous ways to open content of a given ContentType: by a tagFQN collection,
 * by a content id, or by both. Each overload takes an optional display name that defaults to null.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using JalvoFen.Model;


namespace JalvoFen.Interfaces
{
    public interface IContentService
    {
        Task OpenContent(Collection<string> tagFQN, ContentType contentType, string displayName = null);
        /// <summary>
        /// Same as the tag-based overload, but also passes a start and an end time, both as
        /// strings.
        /// </summary>
        Task OpenContent(Collection<string> tagFQN, string timeStart, string timeEnd, ContentType contentType, string displayName = null);
        Task OpenContent(string id, ContentType contentType, string displayName = null);
        Task OpenContent(string id, Collection<string> tagFQN, ContentType contentType, string displayName = null);
        /// <summary>
        /// The OpenContentfromTagToDetails variants repeat the tag-only and id-plus-tag parameter
        /// lists under a separate name.
        /// </summary>
        Task OpenContentfromTagToDetails(Collection<string> tagFQN, ContentType contentType, string displayName = null);
        Task OpenContentfromTagToDetails(string contentId, Collection<string> tagFQN, ContentType contentType, string displayName = null);
    }
}
