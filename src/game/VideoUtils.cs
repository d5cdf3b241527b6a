/*
 * Plays a video through the shared VideoManger instance and shows its render texture in the given
 * FairyGUI loader.
 */
using FairyGUI;
using game.video;

namespace game
{
    public static class VideoUtils
    {

        public static void Play(string path, GLoader loader, System.Action finishPlayCallback)
        {
            loader.texture = new NTexture(VideoManger.ins.renderTexture);
            VideoManger.ins.Play(path, finishPlayCallback);
        }
       
    }
}
