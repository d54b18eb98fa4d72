// Stand-in for the Master Audio plugin: it plays no audio, it only logs the sound and where it plays.
namespace DarkTonic.MasterAudio
{
    using UnityEngine;

    public static class MasterAudio
    {
        public static void PlaySound3DAtTransform(string sType, Transform sourceTrans)
        {
            Debug.Log("MasterAudio: " + sType + " at " + sourceTrans.position);
        }
    }
}
