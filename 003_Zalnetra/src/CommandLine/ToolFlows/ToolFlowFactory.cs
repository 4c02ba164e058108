/*
 * Maps a tool name to a new ToolFlow bound to the given session, and lists the selectable names;
 * Create compares against the same strings that GetToolNames returns.
 */
using System;
using Zalnetra.CommandLine.ToolFlows.Tools;
using Zalnetra.Core;
using Zalnetra.Settings;

namespace Zalnetra.CommandLine.ToolFlows
{
    class ToolFlowFactory
    {
        private static readonly string[] _toolTypes = new string[]{ "Add File To iTunes" ,
                                                                    "VideoInfo"};

        private const string itemAddToItunes = "Add File To iTunes";
        private const string itemVideoInfo = "VideoInfo";


        public static ToolFlow Create(String name, ToolSession session)
        {
            ToolFlow tool = null;
            // Matching is exact and case-sensitive; an unknown name leaves tool null, and Create
            // returns null.
            if (name == itemAddToItunes)
                tool = new AddToItunesTool(session);

            if (name == itemVideoInfo)
                tool = new VideoInfoFlow(session);

            return tool;
        }

        public static string[] GetToolNames()
        {
            // The shared array itself is returned, so changes a caller makes to it affect later
            // calls.
            return _toolTypes;
        }
    }
}
