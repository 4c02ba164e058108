/*
 * Maps a display name to a newly built encoder flow for one conversion session. GetFlowNames hands
 * out the six names that getVideoFormat accepts. getVideoFormat passes the session to the
 * constructor of the matching flow class. A name outside the list, or null, leaves the result
 * null, so callers must check it.
 */
using System;
using Zalnetra.Conversion.Video.EncoderFlows.Generic;
using Zalnetra.Conversion.Video.EncoderFlows.iPod;
using Zalnetra.Conversion.Video.EncoderFlows.PSP;

namespace Zalnetra.Conversion.Video.EncoderFlows
{
    class EncoderFlowFactory
    {
        private const string itemGenericOnePass = "Generic 1-Pass - FFmpeg VI";
        private const string itemGenericTwoPass = "Generic 2-Pass - FFmpeg VI";
        private const string itemPspOnePass = "PSP 1-Pass - FFmpeg VI";
        private const string itemPspTwoPass = "PSP 2-Pass - FFmpeg VI";
        private const string itemIPodOnePass = "iPod 1-Pass - FFmpeg VINB";
        private const string itemIPodTwoPass = "iPod 2-Pass - FFmpeg VINB";

        /// <summary>
        /// This array sets the order GetFlowNames returns. The array itself is returned, not a
        /// copy, so writing into the returned array changes it for every later caller.
        /// </summary>
        private static readonly string[] _flowTypes = new string[]{ itemGenericOnePass,
                                                                    itemGenericTwoPass,
                                                                    itemPspOnePass,
                                                                    itemPspTwoPass,
                                                                    itemIPodOnePass,
                                                                    itemIPodTwoPass};

        public static EncoderFlow getVideoFormat(String name, ConversionSession session)
        {
            EncoderFlow flow = null;
            // Each test is an exact, case-sensitive string comparison in its own if. Because the
            // six names differ, at most one branch assigns flow.
            if (name == itemGenericOnePass)
                flow = new GenericOnePassFlow(session);

            if (name == itemGenericTwoPass)
                flow = new GenericTwoPassEncoder(session);

            if (name == itemPspOnePass)
                flow = new PspEncoderFlow(session);

            if (name == itemPspTwoPass)
                flow = new DevicesConfFlow(session);

            if (name == itemIPodOnePass)
                flow = new OnePassEncoderFlow(session);

            if (name == itemIPodTwoPass)
                flow = new IPodTwoPassFlow(session);

            return flow;
        }

        /// <summary>
        /// Any name in this list makes getVideoFormat return a flow rather than null.
        /// </summary>
        public static string[] GetFlowNames()
        {
            return _flowTypes;
        }
    }
}
