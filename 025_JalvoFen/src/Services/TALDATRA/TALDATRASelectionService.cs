using System;
using System.Collections.Generic;
using JalvoFen.Interfaces.TALDATRA;

namespace JalvoFen.Services.TALDATRA
{
    /// <summary>
    /// The tags selected in the open content, by FQN, in selection order; each change raises
    /// SelectionChanged.
    /// </summary>
    public class TALDATRASelectionService : IWWOSelectionService
    {
        public event EventHandler SelectionChanged;

        public List<string> SelectedTags { get; } = new List<string>();

        public bool IsTagSelected(string tagFqn)
        {
            return SelectedTags.Contains(tagFqn);
        }

        public void SelectTag(string tagFqn)
        {
            if (!SelectedTags.Contains(tagFqn))
            {
                SelectedTags.Add(tagFqn);
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void DeselectTag(string tagFqn)
        {
            if (SelectedTags.Remove(tagFqn))
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ClearSelection()
        {
            if (SelectedTags.Count > 0)
            {
                SelectedTags.Clear();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
