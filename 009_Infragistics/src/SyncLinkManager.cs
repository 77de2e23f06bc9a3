/*
 * Keeps one shared registry that maps channel names to SyncLink objects, so callers asking for the
 * same name get the same link while it stays registered. GetLink returns the stored link or
 * creates, names and stores a new one; ReleaseLink drops a link from the registry once its Charts
 * collection is empty. Instance creates the single manager on first use, and the private
 * constructor stops other code from making more.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable.Components;

using Infragistics.Portable.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;



namespace Infragistics
{
    namespace Controls
    {
        namespace Charts
        {
            namespace Implementation
            {
                /// <summary>
                /// The central component of a synchronize link which connects two or more SyncSetting objects together.
                /// </summary>
                
                [DontObfuscate]
                internal class SyncLinkManager
                {
                    private static SyncLinkManager _instance;
                    /// <summary>
                    /// Keyed by channel name; each link added by GetLink has its SyncChannel set to
                    /// its key.
                    /// </summary>
                    private Dictionary<string, SyncLink> _links;

                    [DontObfuscate]
                    public static SyncLinkManager Instance()
                    {
                        
                        if (_instance == null)
                            _instance = new SyncLinkManager();
                        
                        return _instance;
                    }

                    internal int LinkCount
                    {
                        get
                        {
                            return _links.Count;
                        }
                    }

                    private SyncLinkManager()
                    {
                        _links = new Dictionary<string, SyncLink>();
                    }

                    [DontObfuscate]
                    public SyncLink GetLink(string name)
                    {
                        
                        SyncLink link;

                        // A null name makes the dictionary lookup throw ArgumentNullException.
                        if (_links.TryGetValue(name, out link))
                        {
                            return link;
                        }
                        else
                        {
                            // The link takes the requested name as its channel, which ReleaseLink
                            // later uses to find and remove it.
                            link = new SyncLink();
                            link.SyncChannel = name;

                            _links.Add(name, link);

                            return link;
                        }
                    }

                    /// <summary>
                    /// Removes the link only when no charts remain and its channel is still
                    /// registered, so a repeat call does nothing. For example, after both charts on
                    /// channel "A" leave link.Charts, this removes "A", and the next GetLink("A")
                    /// creates a new link.
                    /// </summary>
                    [DontObfuscate]
                    public void ReleaseLink(SyncLink link)
                    {
                        //  If all charts have released this link we need to remove it from our collection
                        if (link.Charts.Count == 0 && link.SyncChannel != null && _links.ContainsKey(link.SyncChannel))
                            _links.Remove(link.SyncChannel);
                    }
                }
            }
        }
    }
}
