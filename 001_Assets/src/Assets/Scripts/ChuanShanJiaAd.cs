/*
 * Loads a Pangle rewarded video and shows it as soon as it arrives, reporting through the two
 * callbacks given to LoadRewardAd. The listener records whether the SDK verified the reward. When
 * the ad closes it calls complete only if the reward was verified, otherwise error. Load and
 * playback errors also go to error.
 */
using System;
using ByteDance.Union;
using UnityEngine;

/// <summary>
/// 穿山甲激励视频（Pangle），与 VideoAd（优量汇）轮流使用
/// </summary>
public class ChuanShanJiaAd : MonoBehaviour
{
    private static string codeId = "YOUR_CODE_ID";

    private AdNative adNative;

    private void Start()
    {
        PangleBase.InitializeSDK((success, message) => { });
    }

    public void LoadRewardAd(Action complete, Action<string> error)
    {
        if (adNative == null)
        {
            // The AdNative is made on first use and reused for later loads.
            adNative = SDK.CreateAdNative();
        }
        var adSlot = new AdSlot.Builder()
            .SetCodeId(codeId)
            .SetRewardName("战斗加速")
            .SetRewardAmount(1)
            .SetOrientation(AdOrientation.Vertical)
            .Build();
        // Each load gets a new listener, so the rewarded flag starts false for every ad.
        adNative.LoadRewardVideoAd(adSlot, new RewardVideoAdListener(complete, error));
    }

    private class RewardVideoAdListener : IRewardVideoAdListener, IRewardAdInteractionListener
    {
        private Action complete;
        private Action<string> error;
        private RewardVideoAd rewardVideoAd;
        private bool rewarded;

        public RewardVideoAdListener(Action complete, Action<string> error)
        {
            this.complete = complete;
            this.error = error;
        }

        public void OnError(int code, string message)
        {
            error?.Invoke(message + "错误码" + code);
        }

        public void OnRewardVideoAdLoad(RewardVideoAd ad)
        {
            rewardVideoAd = ad;
            ad.SetRewardAdInteractionListener(this);
            // There is no separate show step. The listener registers itself for interaction events
            // before the ad plays.
            ad.ShowRewardVideoAd();
        }

        public void OnRewardVideoCached()
        {
        }

        public void OnAdShow()
        {
        }

        public void OnAdVideoBarClick()
        {
        }

        public void OnAdClose()
        {
            rewardVideoAd?.Dispose();
            if (rewarded)
            {
                complete?.Invoke();
            }
            else
            {
                error?.Invoke("广告未看完");
            }
        }

        public void OnVideoComplete()
        {
        }

        public void OnVideoSkip()
        {
        }

        public void OnVideoError()
        {
            error?.Invoke("video play error");
        }

        public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
        {
            // The flag is only recorded here; the result is delivered when OnAdClose runs.
            rewarded = rewardVerify;
        }
    }
}
