using System;

namespace DtvPcEdit
{
    /// <summary>
    /// Names of the video and audio formats by their stored ids. The video ids follow the vid_fmt
    /// CASE in DataOperate.CreateQueryServiceSQL; the audio ids are the positions in the audio
    /// list, as stored in aud_fmts.
    /// </summary>
    static public class DvbUtils
    {
        static private readonly string[] mVideoFormats = { "MPEG12", "MPEG4", "H264", "MJPEG", "REAL", "JPEG", "VC1", "AVS", "YUV", "H264MVC", "H264_4K2K" };
        static private readonly string[] mAudioFormats = { "MPEG", "PCM", "AAC", "AC3", "DTS", "EAC3" };

        static public string GetVideoFormatByVideoFormatId(int aId)
        {
            return (aId >= 0 && aId < mVideoFormats.Length) ? mVideoFormats[aId] : null;
        }

        static public int GetVideoFormatIdByVideoFormat(string aFormat)
        {
            return Array.IndexOf(mVideoFormats, aFormat);
        }

        static public string GetAudioFormatByAudioFormatId(int aId)
        {
            return (aId >= 0 && aId < mAudioFormats.Length) ? mAudioFormats[aId] : null;
        }

        static public int GetAudioFormatIdByAudioFormat(string aFormat)
        {
            return Array.IndexOf(mAudioFormats, aFormat);
        }

        static public int GetAudioFormatCount()
        {
            return mAudioFormats.Length;
        }
    }
}
