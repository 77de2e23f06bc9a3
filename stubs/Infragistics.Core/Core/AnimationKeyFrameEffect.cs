// Stand-in: AnimationKeyFrameEffect, written from its callers in the engine (no engine code of its own here).
using System;

namespace Infragistics.Core
{
    public class AnimationKeyFrameEffect
    {
    }
}
