/*
 * Pairs one tag FQN with its list of comments.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class TagComments
    {
        public string FQN { get; set; }

        public List<Comment> CommentSeries { get; set; }
    }
}
