// Stand-in for VideoInfo.exe, the vendor's media-information tool: prints the Key=Value lines
// that the converter reads (Container, VideoCodecID, VideoDuration, VideoWidth, VideoHeight,
// VideoDisplayAspectRatio, VideoFrameRate, AudioCodecID) and then DONE. It hands on to ffprobe.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace VideoInfo
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: VideoInfo <file>");
                return 1;
            }
            Dictionary<string, string> format = new Dictionary<string, string>();
            Dictionary<string, string> video = null;
            Dictionary<string, string> audio = null;
            Dictionary<string, string> section = null;
            ProcessStartInfo info = new ProcessStartInfo("ffprobe", "-v error -show_format -show_streams \"" + args[0] + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process ffprobe = Process.Start(info))
            {
                string line;
                while ((line = ffprobe.StandardOutput.ReadLine()) != null)
                {
                    if (line == "[FORMAT]")
                    {
                        section = format;
                    }
                    else if (line == "[STREAM]")
                    {
                        section = new Dictionary<string, string>();
                    }
                    else if (line == "[/STREAM]")
                    {
                        string type;
                        section.TryGetValue("codec_type", out type);
                        if (type == "video" && video == null)
                            video = section;
                        if (type == "audio" && audio == null)
                            audio = section;
                    }
                    else if (section != null && line.Contains("="))
                    {
                        section[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                    }
                }
                ffprobe.WaitForExit();
                if (ffprobe.ExitCode != 0)
                {
                    Console.WriteLine("Error=File could not be read");
                    return ffprobe.ExitCode;
                }
            }
            Console.WriteLine("Container=" + Get(format, "format_name").Split(',')[0]);
            if (video != null)
            {
                double duration = Number(Get(format, "duration"));
                TimeSpan span = TimeSpan.FromSeconds(duration);
                Console.WriteLine("VideoCodecID=" + Codec(video));
                Console.WriteLine("VideoDuration=" + ((int)span.TotalHours).ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "." + span.Milliseconds.ToString("000"));
                Console.WriteLine("VideoWidth=" + Get(video, "width"));
                Console.WriteLine("VideoHeight=" + Get(video, "height"));
                Console.WriteLine("VideoDisplayAspectRatio=" + Ratio(Get(video, "display_aspect_ratio"), Number(Get(video, "width")) / Math.Max(1, Number(Get(video, "height")))).ToString("0.000", CultureInfo.InvariantCulture));
                Console.WriteLine("VideoFrameRate=" + Ratio(Get(video, "r_frame_rate"), 0).ToString("0.000", CultureInfo.InvariantCulture));
            }
            if (audio != null)
            {
                Console.WriteLine("AudioCodecID=" + Codec(audio));
            }
            Console.WriteLine("DONE");
            return 0;
        }

        private static string Get(Dictionary<string, string> section, string key)
        {
            string value;
            return section.TryGetValue(key, out value) ? value : "";
        }

        private static string Codec(Dictionary<string, string> stream)
        {
            string tag = Get(stream, "codec_tag_string");
            return tag != "" && !tag.Contains("[") ? tag : Get(stream, "codec_name");
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        // "16:9" or "25/1" as a number; the fallback when there is none.
        private static double Ratio(string text, double fallback)
        {
            string[] parts = text.Split(':', '/');
            if (parts.Length == 2 && Number(parts[1]) > 0)
                return Number(parts[0]) / Number(parts[1]);
            return fallback;
        }
    }
}
