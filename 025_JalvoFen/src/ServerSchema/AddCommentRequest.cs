/*
 * Builds the body for adding comments: the request wraps a collection of AddCommentInfo entries,
 * and each entry defaults to private sharing, the root location "/" and the same ProcessValue type
 * that the request defaults to.
 */
using System;
using System.Collections.ObjectModel;

namespace JalvoFen.ServerSchema
{
    public class AddCommentRequest
    {
        public string Type { get; set; } = "ProcessValue";
        public Collection<AddCommentInfo> Values { get; set; } = new Collection<AddCommentInfo>();
    }

    public class AddCommentInfo
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string FQN { get; set; }
        public string DateTime { get; set; }
        public string SharedMode { get; set; } = "Private";
        public string Location { get; set; } = "/";
        public string Type { get; set; } = "ProcessValue";
    }

}
