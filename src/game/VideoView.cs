/*
 * Plays a fixed sequence of five clips before login completes, but only while a PlayerPrefs key
 * made from "movie" plus the user name is empty. OnOpen then starts the first clip and stores the
 * key. Otherwise it sends Login_Complete with a DebugLoginModel at once. Each clip's finish
 * callback shows the start button and arms a container click that plays the next clip. After the
 * last clip, one more click sends Login_Complete with null.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using game.tab;
using game.ui.Video;
using game.video;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using LitJson;
using Script.core.u3d.tick;
using game.fairy;
using com.fentavan.mvc;

namespace game
{
    public class VideoView : FairyBaseView<UI_VideoView, System.Object, System.Object>
    {
        public static readonly string Name = typeof(VideoView).FullName;

        private string _ip = "";
        private int _port = -1;

        /// <summary>
        /// Index of the next clip; StartNext post-increments it, so it reaches videos.Length after
        /// the fifth clip and the next click completes login.
        /// </summary>
        private int index = 0;
        private string[] videos = new string[]{ "other/1.mp4", "other/2.mp4", "other/3.mp4", "other/4.mp4", "other/5.mp4" };

        public VideoView()
        {
            resPath = "ui/Video";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            VideoBinder.BindAll();
            InitContainer(UI_VideoView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("movie" + DB.MainDB.userName)))
            {
                StartNext(null);
                PlayerPrefs.SetString("movie" + DB.MainDB.userName, "0");
            }
            else
            {
                // 略过视频
                string wsUrl = "ws://" + _ip + ":" + _port + "/ws";
                Mvc.Send(NC.Login_Complete, new DebugLoginModel(wsUrl, DB.MainDB.userName, DB.MainDB.serverId));
            }
        }

        private void FinishPlayVideo()
        {
            container.m_startBtn.visible = true;
            container.onClick.Set(StartNext);
            GameLog.LiInfo("播完了");
        }

        private void StartNext(EventContext context)
        {
            if (this.index >= this.videos.Length)
            {
                Mvc.Send(NC.Login_Complete, null);
            }
            else
            {
                GameLog.LiInfo($"播放{index}");
                container.m_startBtn.visible = false;
                game.video.VideoManger.ins.Skip(false);
                // FinishPlayVideo is passed as the end callback, which re-arms the click that
                // leads back here.
                VideoUtils.Play(this.videos[this.index++],container.m_videoContainer,FinishPlayVideo);
            }
            // Removing the handler makes each finished clip need exactly one click to advance; on
            // the first call from OnOpen nothing is attached yet.
            container.onClick.Remove(StartNext);
        }
    }
}
