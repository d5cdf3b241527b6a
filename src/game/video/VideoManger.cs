using UnityEngine;
using UnityEngine.Video;
using System;

/// <summary>
/// 视频管理器
/// </summary>
namespace game.video
{
    public class VideoManger
    {
        /// <summary>
        /// This single shared instance must get Init before any Play or Skip.
        /// </summary>
        public static VideoManger ins = new VideoManger();
        /// <summary>
        /// 渲染视频的RenderTexture
        /// </summary>
        public RenderTexture renderTexture;
        private VideoPlayer videoPlayer;
        /// <summary>
        /// 视频播放完成的回调
        /// </summary>
        private Action finishPlayCallback;

        /// <summary>
        /// 初始
        /// </summary>
        public void Init(VideoPlayer videoPlayer, RenderTexture renderTexture)
        {
            this.videoPlayer = videoPlayer;
            this.renderTexture = renderTexture;
            // The handler is added on every Init call, so calling Init twice makes the callback
            // run twice.
            videoPlayer.loopPointReached += FinishPlayVideo;
        }

        /// <summary>
        /// 播放视频
        /// </summary>
        /// <param name="path">视频路径</param>
        /// <param name="finishPlayCallback">播放完成后的回调</param>
        public void Play(string path, Action finishPlayCallback)
        {
            VideoClip videoClip = AssetBundleUtil.Load<VideoClip>(path);
            videoPlayer.clip = videoClip;
            videoPlayer.Play();
            // Setting this replaces any callback still pending from an earlier clip, so that
            // callback is never called.
            this.finishPlayCallback = finishPlayCallback;
        }

        /// <summary>
        /// 跳过当前视频  如果视频非本地 请不要调用  避免卡住进度
        /// </summary>
        /// <param name="triggerCallback">即使跳过 是否要调通播放完成的回调</param>
        public void Skip(bool triggerCallback = false)
        {
            videoPlayer.Stop();

            Action callback = finishPlayCallback;
            // The callback is cleared so a later loopPointReached cannot call it again.
            finishPlayCallback = null;
            if (triggerCallback)
            {
                callback?.Invoke();
            }
        }

        /// <summary>
        /// 视频播放完成
        /// </summary>
        private void FinishPlayVideo(VideoPlayer source)
        {
            // The callback is cleared before it runs, so each Play gets at most one completion
            // call.
            Action callback = finishPlayCallback;
            finishPlayCallback = null;
            callback?.Invoke();
        }
    }
}
