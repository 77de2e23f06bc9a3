/*
 * Upgrade prompt settings: four separate boolean flags plus title, message text and message id.
 */
namespace JalvoFen.ServerSchema
{
    public class UpgradeDefinition
    {
        public bool ForceUpgrade { get; set; }

        public bool ShowEveryTimeAppIsOpen { get; set; }

        public bool ShowNewVersionAvailable { get; set; }

        public bool DoNothing { get; set; }

        public string MessageText { get; set; }

        public string Title { get; set; }

        public string MessageID { get; set; }
    }
}
