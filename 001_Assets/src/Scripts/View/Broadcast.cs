/*
 * Shows queued broadcast messages one at a time, scrolling each from right to left across a panel
 * that fades in and out. A "New_Broadcast" event moves the LogicService queue into a local list
 * and opens the panel. Update then scrolls each message in turn and closes the panel when the list
 * is empty.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class Broadcast : MonoBehaviour {
    [Range(0, 1)]
    public float Alpha = 1;
    [Range(1, 200)]
    public int Speed = 100;
    //是否关闭
    private bool _closed = true;
    //播放状态   
    private PlayState _playState = PlayState.Stoped;
    //播放列表
    private readonly List<string> _broadcastList = new List<string>();
    //当前播放内容
    private string _currentMsg = "";
    //播放文本的位置
    private RectTransform _textPosotion;
    private Text _textMsg;
    private float _textStart;
    private float _textOffset;

    // 播放状态
    private enum PlayState {
        Playing,      //播放中
        Stoped        //已停止
    }
    private void Awake() {
        EventManager.Add("New_Broadcast", PlayBroadcast);
        _textMsg = transform.Find("Message").GetComponent<Text>();
        _textPosotion = _textMsg.GetComponent<RectTransform>();
    }

    private void PlayBroadcast() {
        // Drains the whole shared queue, keeping queue order, so several pending messages are
        // picked up by one event.
        while (LogicService.lineMsg.Count > 0) {
            _broadcastList.Add(LogicService.lineMsg.Dequeue());
        }
        //检查是否存在广播容器未关闭的话，不进行打开动作
        if (_closed) {
            GetComponent<Image>().DOFade(Alpha, 0.4f);
            _closed = false;
        }
    }
    void Update() {
        if (_closed) {
            return;
        }
        switch (_playState) {
            //播放中
            case PlayState.Playing:
                // _textOffset is the distance still to travel. Example: preferredWidth 200 gives
                // offset 720+200+60 = 980 and start 750-980 = -230, so x slides from 750 to -230,
                // about 9.8 s at Speed 100.
                if (_textOffset > 0) {
                    _textOffset -= (Time.deltaTime * Speed);
                    float offsetX = _textStart + _textOffset;
                    _textPosotion.anchoredPosition = new Vector2(offsetX, 0);
                } else {
                    // The next frame takes the Stoped branch, which loads another message or
                    // closes the panel.
                    _playState = PlayState.Stoped;
                }
                break;
            //等待播放
            case PlayState.Stoped:
                //检查是否有消息需要播放,有的话启动播放
                if (_broadcastList.Count > 0) {
                    //存入内容
                    _currentMsg = _broadcastList[0];
                    //从队列里移除该内容
                    _broadcastList.RemoveAt(0);
                    //重置文本消息
                    _textPosotion.anchoredPosition = new Vector2(750, 0);
                    //给文本赋播放内容
                    _textMsg.text = _currentMsg;
                    //计算文字内容的宽
                    _textOffset = 720f + _textMsg.preferredWidth + 60;
                    //计算起始位置
                    _textStart = _textPosotion.anchoredPosition.x - _textOffset;
                    //开始播放
                    _playState = PlayState.Playing;
                } else
                //否则关闭
                {
                    // _closed then halts Update until PlayBroadcast opens the panel again.
                    GetComponent<Image>().DOFade(0, 0.4f);
                    _textMsg.text = "";
                    _closed = true;
                }
                break;
        }
    }
}
