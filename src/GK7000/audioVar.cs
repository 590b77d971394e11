namespace GK7000
{
    /// <summary>
    /// The touch program's audio names, filled by Touch.LoadXmlAudio: the audio type from
    /// audiosetting.xml and, from audiosource.xml, each source's name with its eight presets.
    /// </summary>
    public static class audioVar
    {
        public static int type;
        public static string[] audioSource = new string[MaxTool.datas.MaxNumberOfAudioSources];
        public static string[,] audioPresets = new string[MaxTool.datas.MaxNumberOfAudioSources, 8];

        public static void Clear()
        {
            type = 0;
            audioSource = new string[MaxTool.datas.MaxNumberOfAudioSources];
            audioPresets = new string[MaxTool.datas.MaxNumberOfAudioSources, 8];
        }
    }
}
