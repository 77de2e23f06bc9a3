using System;
using System.Collections.Generic;

namespace JalvoFen.Interfaces.TALDATRA
{
    /// <summary>
    /// The tags selected in the open content, in the order they were selected (by FQN).
    /// </summary>
    public interface IWWOSelectionService
    {
        event EventHandler SelectionChanged;

        List<string> SelectedTags { get; }

        bool IsTagSelected(string tagFqn);

        void SelectTag(string tagFqn);

        void DeselectTag(string tagFqn);

        void ClearSelection();
    }
}
